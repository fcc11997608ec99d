#!/bin/sh
# Stops the Z4 hub stand-in.
pid=/tmp/z4hub/sshd.pid
if [ -f $pid ]; then
	kill "$(cat $pid)" 2>/dev/null || true
	rm -f $pid
fi
