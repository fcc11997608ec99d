#!/bin/sh
# Builds everything, (re)starts the Z4 hub stand-in and runs all the tests under Xvfb, with an empty service registry.
set -e
cd "$(dirname "$0")"
dotnet build JaldaZa.slnx
stubs/z4hub/start.sh
set -a
. stubs/z4hub/z4hub.conf
set +a
XDG_CONFIG_HOME=$(mktemp -d) xvfb-run -a dotnet test tests/JaldaZa.Tests --no-build
