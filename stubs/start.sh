#!/bin/bash
# Starts the crane screen with its stand-ins: builds it and the kernel32 stand-in, then, inside stubs/in-hosts.sh (the sample
# crane's 172.x address, a private database stand-in), runs the yard stand-in on this terminal and CLTS.exe under Mono.
set -e
cd "$(dirname "$0")/.."
bash stubs/kernel32/build.sh
dotnet build src/CLTS.csproj -nologo -v q
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    [ -e /tmp/.X11-unix/X99 ] || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
fi
export MONO_IOMAP=all
exec stubs/in-hosts.sh bash -c 'python3 stubs/yard/yard.py <&0 & Y=$!; mono src/bin/Debug/net48/CLTS.exe; kill $Y'
