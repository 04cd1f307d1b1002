#!/usr/bin/env bash
# Starts GeekiestIndicator under Mono, once ./test.sh has built it (see README.md).
set -e
cd "$(dirname "$0")"
[ -f stubs/user32/libuser32.so ] || gcc -shared -fPIC -o stubs/user32/libuser32.so stubs/user32/user32.c -lX11 -lpthread
# Stand-in for the host's own Run key, which Form1 expects to exist as it does on every Windows.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
export LD_LIBRARY_PATH="$PWD/stubs/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
if [ -z "$DISPLAY" ]; then
  n=99
  while [ -e /tmp/.X$n-lock ] || [ -e /tmp/.X11-unix/X$n ]; do n=$((n + 1)); done
  Xvfb :$n -screen 0 1280x800x24 >/dev/null 2>&1 &
  export DISPLAY=:$n
  while [ ! -e /tmp/.X11-unix/X$n ]; do sleep 0.1; done
  trayer --edge top --align right --widthtype pixel --width 100 --heighttype pixel --height 24 &
  sleep 1
  echo "Started Xvfb on display $DISPLAY with trayer as the notification area."
fi
exec mono "src/bin/${Configuration:-Debug}/GeekiestIndicator.exe"
