#!/usr/bin/env bash
# Builds and runs the tests under Mono and Xvfb, with the pty shim of stubs/ preloaded so that
# Mono's SerialPort opens the test board's pty.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$root/tests/bin"
gcc -shared -fPIC -o "$root/tests/bin/ptyshim.so" "$root/stubs/ptyshim.c" -ldl
MONO_IOMAP=all LD_PRELOAD="$root/tests/bin/ptyshim.so" xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test "$root/tests" "$@"
