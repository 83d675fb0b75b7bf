#!/bin/bash
# Builds the program and its tests, starts MariaDB and the SQL Server stand-in (scripts/db.sh),
# runs every test under Mono with an Xvfb display, and closes with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build ValtaTra.csproj -nologo -v q || exit 1
dotnet build tests/ValtaTra.Tests.csproj -nologo -v q || exit 1

if [ -f scripts/db.sh ]; then
    bash scripts/db.sh start || exit 1
    export VALTATRA_DBPORT=$(cat .run/mariadb.port)
    trap 'bash scripts/db.sh stop' EXIT
fi
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    XVFB_PID=$!
    trap 'kill $XVFB_PID 2>/dev/null; [ -f scripts/db.sh ] && bash scripts/db.sh stop' EXIT
    export DISPLAY=:97
fi

LOG=$(mktemp)
timeout 1800 dotnet test tests/ValtaTra.Tests.csproj --no-build -nologo 2>&1 | tee "$LOG"
rc=${PIPESTATUS[0]}
passed=$(grep -oP 'Passed:\s+\K\d+' "$LOG" | tail -1)
failed=$(grep -oP 'Failed:\s+\K\d+' "$LOG" | tail -1)
echo "${passed:-0} passed, ${failed:-0} failed"
rm -f "$LOG"
exit $rc
