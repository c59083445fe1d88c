#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb (see README).
# libgdiplus is not thread-safe and now and then corrupts its heap under Mono when the GC's finalizer thread frees fonts
# beside the drawing; a nursery of 512 MB keeps the GC to the collections that the tests make between them. A run that
# still dies that way (killed, aborted or hanging, not failing tests) is run again, up to three times; a hanging run first
# gets SIGQUIT, on which Mono prints the stacks of its threads. Its input is /dev/null: on a terminal, Mono's console
# asks it for the cursor position and waits for an answer that, under timeout, never comes.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Gekko3D.sln -nologo -v q || exit 1
cd bin
for lauf in 1 2 3; do
  MONO_GC_PARAMS=nursery-size=512m MONO_IOMAP=all LANG=de_DE.UTF-8 timeout -s QUIT -k 10 150 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -parallel none < /dev/null
  rc=$?
  if [ $rc -le 1 ]; then exit $rc; fi
  echo "test run ended abnormally (exit $rc), running once more" >&2
done
exit $rc
