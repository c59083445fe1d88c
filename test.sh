#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb (see README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Gekko3D.sln -nologo -v q
cd bin
MONO_IOMAP=all LANG=de_DE.UTF-8 timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -parallel none
