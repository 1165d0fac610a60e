#!/usr/bin/env bash
# Builds everything and runs every test: under Mono, on Xvfb, inside stubs/in-hosts.sh (the crane PC's
# 172.x address and a private database stand-in).
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/kernel32/build.sh
dotnet build tests/CLTS.Tests
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:98
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    trap 'kill $xvfb' EXIT
    sleep 2
fi
MONO_IOMAP=all bash stubs/in-hosts.sh dotnet test tests/CLTS.Tests --no-build
