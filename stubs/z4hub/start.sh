#!/bin/sh
# Stand-in for the Z4 hub (ESRP server): Debian's OpenSSH server on a port of its own, whose login
# answers at a z4> prompt (z4shell). Run as root; starting it again restarts it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
. "$here/z4hub.conf"
state=/tmp/z4hub
"$here/stop.sh"
mkdir -p "$state" /run/sshd
id "$Z4_USER" >/dev/null 2>&1 || useradd -M -d "$state" -s /bin/sh "$Z4_USER"
echo "$Z4_USER:$Z4_PASSWORD" | chpasswd
[ -f "$state/host_ed25519" ] || ssh-keygen -q -t ed25519 -N '' -f "$state/host_ed25519"
install -m 755 "$here/z4shell" "$state/z4shell"
cat > "$state/sshd_config" <<CONF
ListenAddress $Z4_HOST:$Z4_PORT
HostKey $state/host_ed25519
PidFile $state/sshd.pid
PasswordAuthentication yes
UsePAM yes
PrintMotd no
AllowUsers $Z4_USER
AllowTcpForwarding yes
ForceCommand $state/z4shell
CONF
/usr/sbin/sshd -f "$state/sshd_config"
echo "Z4 hub stand-in listening on $Z4_HOST:$Z4_PORT (user $Z4_USER)"
