#!/usr/bin/env bash
# Runs a command (the program or the tests) with the stand-ins of stubs/ in place: builds the VLC
# stand-in, starts the web sites' stand-in (siti.py) as an HTTP proxy on a free local port and
# stops it after, and runs the command under Xvfb when there is no display.
#   stubs/ambiente.sh dotnet test --no-build tests/ZeroItaTV.Tests
#   stubs/ambiente.sh mono src/bin/Debug/net48/ZeroItaTV.exe
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" "$0" "$@"
fi
cc -O2 -o "$stubs/vlc/vlc.exe" "$stubs/vlc/vlc.c"
porta=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 "$stubs/siti.py" "$porta" 2>>"${SITI_LOG:-/dev/null}" &
siti=$!
trap 'kill $siti 2>/dev/null || true' EXIT
python3 - "$porta" <<'PY'
import socket, sys, time
for _ in range(50):
    try:
        socket.create_connection(("127.0.0.1", int(sys.argv[1])), 1).close()
        break
    except OSError:
        time.sleep(0.1)
PY
export http_proxy="http://127.0.0.1:$porta" MONO_IOMAP=all XDG_DESKTOP_DIR="$stubs\\Desktop"
unset no_proxy NO_PROXY
"$@"
