#!/usr/bin/env bash
# Starts the cloud stand-in and MiraVex.exe (under Xvfb when there is no display), passing the
# arguments on: ./start.sh [--mode N] [item ...]. Makes the stand-in's sample clip if it is missing.
set -e
cd "$(dirname "$0")"
./install.sh
dotnet build MiraVex.csproj -nologo -v q -clp:ErrorsOnly
dotnet build stubs/CloudService -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
clip=/tmp/miravex/cam001.y4m
if [ ! -f "$clip" ]; then
  mkdir -p "$(dirname "$clip")"
  python3 - "$clip" <<'PY'
import sys
w, h, fps, seconds = 320, 240, 10, 60
with open(sys.argv[1], "wb") as f:
    f.write(b"YUV4MPEG2 W%d H%d F%d:1 Ip A1:1 C420jpeg\n" % (w, h, fps))
    for frame in range(fps * seconds):
        bar = frame * 4 % w
        row = bytes(235 if bar <= x < bar + 24 else 80 for x in range(w))
        f.write(b"FRAME\n" + row * h + bytes([110]) * (w * h // 4) + bytes([180]) * (w * h // 4))
PY
fi
mono stubs/CloudService/bin/Debug/net48/CloudService.exe &
cloud=$!
trap 'kill $cloud' EXIT
if [ -n "$DISPLAY" ]; then
  mono bin/Debug/net48/MiraVex.exe "$@"
else
  xvfb-run -a -s "-screen 0 1280x720x24" mono bin/Debug/net48/MiraVex.exe "$@"
fi
