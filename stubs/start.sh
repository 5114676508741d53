#!/usr/bin/env bash
# Starts PEiLAB on the board stand-in (stubs/Board), with the flash programmer's stand-in beside
# it. Arguments are the board's start values as address=value, e.g.
#   stubs/start.sh 1=600 2=700 3=560 4=540 15=7 18=1 19=0
# Readings 1 to 4 are ADC counts, 15 the ID, 18 the board type, 19 the fault word and 0 the period
# before one is written (9400 unless given). Logs and System are kept in bin/.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
bin="$root/bin"
for project in src/PEiLAB.csproj stubs/Board stubs/FlashProgrammer; do
    dotnet build -nologo -v q "$root/$project" -o "$bin" >/dev/null
done
gcc -shared -fPIC -o "$bin/ptyshim.so" "$root/stubs/ptyshim.c" -ldl
# The pty is linked at a name that Mono's SerialPort.GetPortNames lists.
socat pty,raw,echo=0,link=/dev/ttyACM9 EXEC:"mono $bin/Board.exe 0=9400 $*" &
board=$!
trap 'kill $board 2>/dev/null' EXIT
sleep 1
cd "$bin"
run=""
[ -n "$DISPLAY" ] || run="xvfb-run -a -s '-screen 0 1280x1024x24'"
eval $run env LD_PRELOAD="$bin/ptyshim.so" MONO_IOMAP=all mono PEiLAB.exe
