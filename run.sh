#!/bin/bash
# Starts ValtaTra on this machine: MariaDB and the SQL Server stand-in (scripts/db.sh), an Xvfb
# display where none is set, then the program under Mono; stops the services when it closes.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build ValtaTra.csproj -nologo -v q || exit 1
bash scripts/db.sh start || exit 1
# The backup (stubs/Smo) dumps from the MariaDB that db.sh started.
export VALTATRA_DBPORT=$(cat .run/mariadb.port)
XVFB_PID=""
cleanup() { [ -n "$XVFB_PID" ] && kill "$XVFB_PID" 2>/dev/null; bash scripts/db.sh stop; }
trap cleanup EXIT
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :96 -screen 0 1366x768x24 >/dev/null 2>&1 &
    XVFB_PID=$!
    export DISPLAY=:96
    echo "No display was set: the program runs on Xvfb display :96."
fi
mono bin/Debug/net48/ValtaTra.exe
