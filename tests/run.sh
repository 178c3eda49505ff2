#!/usr/bin/env bash
# Builds EPOD and its tests and runs them under Mono, with the stand-ins started and on an Xvfb
# display when there is none.
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/start.sh
dotnet build tests/EPOD.Tests.csproj -v q -nologo
# A fresh database for each run: the tests start the program on it as on a first run.
sed -i "s/Initial Catalog=[^;]*/Initial Catalog=EPOD_Test_$(date +%Y%m%d%H%M%S)/" tests/bin/Debug/net48/EPOD.Tests.dll.config
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:97
    sleep 1
fi
MONO_IOMAP=all mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/EPOD.Tests.dll -parallel none -noshadow
