#!/usr/bin/env bash
# Builds the program, its stand-ins and its tests, then runs the tests under Mono and Xvfb.
set -eu
cd "$(dirname "$0")"
for project in src stubs/MapPage tests/GISdataDownloader.Tests; do
  dotnet build "$project" -c Release -nologo -v q
done
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/winpath.so stubs/winpath.c -ldl
winpath=$PWD/stubs/bin/winpath.so
cd tests/GISdataDownloader.Tests/bin/Release/net48
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1920x1200x24" env LD_PRELOAD="$winpath" mono GISdataDownloader.Tests.exe
