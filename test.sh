#!/usr/bin/env bash
# Builds the program, the user32 stand-in and the tests, then runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/user32/libuser32.so stubs/user32/user32.c -lX11 -lpthread
xbuild /nologo /verbosity:minimal tests/GeekiestIndicator.Tests.csproj
export HOME="$(mktemp -d)" LD_LIBRARY_PATH="$PWD/stubs/user32"
timeout 600 xvfb-run -a nunit-console -nologo -noresult tests/bin/Debug/GeekiestIndicator.Tests.dll
