#!/usr/bin/env bash
# Starts the stand-ins (see README), then EPOD under Mono as its users run it: on $DISPLAY, or on
# an Xvfb display when there is none. With EPOD_SAMPLE_NOTES=1 the weighbridge stand-in writes its
# sample notes into the database once the program has created its tables.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/start.sh
dotnet build src/EPOD.csproj -v q -nologo
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:98
    sleep 1
    echo "EPOD runs on Xvfb display :98"
fi
database=$(sed -n 's/.*Initial Catalog=\([^;"]*\).*/\1/p' src/bin/Debug/net48/EPOD.exe.config)
if [ -n "${EPOD_SAMPLE_NOTES:-}" ]; then
    (
        until [ "$(runuser -u postgres -- psql -d "$database" -tAc "SELECT 1 FROM dbo.\"Config\" WHERE \"ConfigId\" = 'DEFAULT'" 2>/dev/null)" = 1 ]; do
            sleep 2
        done
        runuser -u postgres -- psql -q -d "$database" < stubs/SqlServer/sample-notes.sql
    ) &
fi
cd src/bin/Debug/net48
MONO_IOMAP=all exec mono EPOD.exe
