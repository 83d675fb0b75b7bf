#!/bin/bash
# MariaDB and the SQL Server stand-in (stubs/SqlServer) for ValtaTra on this machine.
#   scripts/db.sh start   MariaDB with a private data folder (.run/mariadb, 127.0.0.1 only, port ${VT_DB_PORT:-3306}),
#                         db/*.sql loaded into valtatra_1, then the stand-in on 127.0.0.1:${VT_TDS_PORT:-1433}
#   scripts/db.sh stop    stops both (pid files in .run/)
#   scripts/db.sh load    loads db/*.sql (in file-name order) into valtatra_1 again
# The db/ files are idempotent (CREATE TABLE IF NOT EXISTS, INSERT IGNORE, DROP PROCEDURE IF EXISTS), so every start loads them.
set -uo pipefail
cd "$(dirname "$0")/.."
ROOT=$(pwd)
RUN="$ROOT/.run"
# MariaDB's port: VT_DB_PORT, else the one our running MariaDB uses, else 3306 or (when another program holds
# it) the next free one; only the stand-in connects to it.
DB_PORT=${VT_DB_PORT:-$(cat "$RUN/mariadb.port" 2>/dev/null || echo 3306)}
TDS_PORT=${VT_TDS_PORT:-1433}
DATA="$RUN/mariadb"
COMPANY_DB=valtatra_1
SQL=(mariadb --no-defaults --protocol=tcp -h127.0.0.1 -P"$DB_PORT" -uroot)
STANDIN_DIR="$ROOT/stubs/SqlServer"
STANDIN_DLL="$STANDIN_DIR/bin/Release/net10.0/SqlServer.dll"

alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }
port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
server_bin() { for b in mariadbd mysqld /usr/sbin/mariadbd /usr/sbin/mysqld; do command -v "$b" >/dev/null 2>&1 && { command -v "$b"; return; }; done; }

start_db() {
    if alive "$RUN/mariadb.pid" && "${SQL[@]}" -e "SELECT 1" >/dev/null 2>&1; then return 0; fi
    if port_open "$DB_PORT"; then
        [ -n "${VT_DB_PORT:-}" ] && { echo "db.sh: port $DB_PORT is taken by another program" >&2; return 1; }
        for p in $(seq 3316 3399); do port_open "$p" || { DB_PORT=$p; break; }; done
        SQL=(mariadb --no-defaults --protocol=tcp -h127.0.0.1 -P"$DB_PORT" -uroot)
    fi
    mkdir -p "$RUN/tmp"
    echo "$DB_PORT" >"$RUN/mariadb.port"
    if [ ! -d "$DATA/mysql" ]; then
        echo "db.sh: new MariaDB data folder $DATA"
        mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$DATA" --tmpdir="$RUN/tmp" \
            --auth-root-authentication-method=normal --skip-test-db >"$RUN/install.log" 2>&1 \
            || { cat "$RUN/install.log" >&2; return 1; }
    fi
    nohup "$(server_bin)" --no-defaults --user="$(id -un)" --datadir="$DATA" --tmpdir="$RUN/tmp" --bind-address=127.0.0.1 \
        --port="$DB_PORT" --socket="$RUN/mariadb.sock" --pid-file="$RUN/mariadb.pid" \
        --log-error="$RUN/mariadb.log" --skip-name-resolve --character-set-server=utf8mb4 \
        --collation-server=utf8mb4_general_ci >/dev/null 2>&1 &
    for _ in $(seq 1 120); do
        "${SQL[@]}" -e "SELECT 1" >/dev/null 2>&1 && return 0
        sleep 0.5
    done
    echo "db.sh: MariaDB did not answer on 127.0.0.1:$DB_PORT; see $RUN/mariadb.log" >&2
    tail -20 "$RUN/mariadb.log" >&2
    return 1
}

load_db() {
    "${SQL[@]}" -e "CREATE DATABASE IF NOT EXISTS $COMPANY_DB CHARACTER SET utf8mb4" || return 1
    local rc=0 f
    for f in $(LC_ALL=C ls db/*.sql 2>/dev/null); do
        # --force: one bad statement is reported and the rest of the file still loads.
        "${SQL[@]}" --force "$COMPANY_DB" <"$f" || { echo "db.sh: errors while loading $f" >&2; rc=1; }
    done
    return $rc
}

start_standin() {
    if alive "$RUN/standin.pid" && port_open "$TDS_PORT"; then return 0; fi
    if port_open "$TDS_PORT"; then echo "db.sh: port $TDS_PORT is taken by another program; set VT_TDS_PORT" >&2; return 1; fi
    dotnet build "$STANDIN_DIR/SqlServer.csproj" -c Release -nologo -v q >"$RUN/standin-build.log" 2>&1 \
        || { cat "$RUN/standin-build.log" >&2; return 1; }
    nohup dotnet "$STANDIN_DLL" --listen 127.0.0.1 --port "$TDS_PORT" --dbhost 127.0.0.1 --dbport "$DB_PORT" \
        --dbuser root --dbpassword "" --dbdir "$ROOT/db" >"$RUN/standin.log" 2>&1 &
    echo $! >"$RUN/standin.pid"
    for _ in $(seq 1 60); do
        port_open "$TDS_PORT" && return 0
        sleep 0.5
    done
    echo "db.sh: the SQL Server stand-in did not answer on 127.0.0.1:$TDS_PORT" >&2
    cat "$RUN/standin.log" >&2
    return 1
}

stop_pid() {
    local file="$1" pid
    alive "$file" || { rm -f "$file"; return 0; }
    pid=$(cat "$file")
    kill "$pid" 2>/dev/null
    for _ in $(seq 1 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    rm -f "$file"
}

case "${1:-}" in
    start)
        mkdir -p "$RUN"
        start_db || exit 1
        load_db || echo "db.sh: some db/ files had errors (see above)" >&2
        start_standin || exit 1
        echo "db.sh: MariaDB on 127.0.0.1:$DB_PORT, SQL Server stand-in on 127.0.0.1:$TDS_PORT"
        ;;
    stop)
        stop_pid "$RUN/standin.pid"
        stop_pid "$RUN/mariadb.pid"
        rm -f "$RUN/mariadb.port"
        ;;
    load)
        start_db || exit 1
        load_db
        ;;
    *)
        echo "usage: scripts/db.sh start|stop|load" >&2
        exit 2
        ;;
esac
