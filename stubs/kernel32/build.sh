#!/bin/sh
# Builds the kernel32.dll stand-in (libkernel32stub.so); src/CLTS.csproj copies it beside CLTS.exe, where App.config's dllmap finds it.
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -o libkernel32stub.so kernel32.c
