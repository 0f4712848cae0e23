#!/bin/bash
# Builds the stand-ins into the folder given, under the names Mono's DllImport looks for there.
set -e
cd "$(dirname "$0")"
mkdir -p "$1/bin"
glib=$(pkg-config --cflags --libs glib-2.0)
for dll in kernel32 shell32 user32; do
    gcc -shared -fPIC -o "$1/lib$dll.so" $dll.c $glib
done
gcc -shared -fPIC -o "$1/bin/Rmtd.dll" Rmtd.c $glib
