#!/usr/bin/env bash
# Readies the stand-in for the wholesaler's site: starts PostgreSQL, makes the database VELDAZO_DATABASE
# (default veldazo) from schema.sql (afresh with "fresh", otherwise only when it is missing) and starts the
# stand-in server on VELDAZO_PORT (default 8085) unless something answers there already.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${VELDAZO_PORT:-8085}
database=${VELDAZO_DATABASE:-veldazo}
pidfile=/tmp/veldazo-server-$port.pid

as_postgres() { su postgres -c "$1"; }
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }

pg_isready -q -h 127.0.0.1 || service postgresql start
until pg_isready -q -h 127.0.0.1; do sleep 0.2; done

if ! as_postgres "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'veldazo'\"" | grep -q 1; then
    as_postgres "psql -qc \"CREATE ROLE veldazo LOGIN PASSWORD 'veldazo'\""
fi

if [ "${1:-}" = fresh ]; then
    if [ -f "$pidfile" ]; then kill "$(cat "$pidfile")" 2>/dev/null || true; rm -f "$pidfile"; sleep 0.5; fi
    as_postgres "dropdb --if-exists --force $database"
fi

if ! as_postgres "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$database'\"" | grep -q 1; then
    as_postgres "createdb -O veldazo $database"
    PGPASSWORD=veldazo psql -q -h 127.0.0.1 -U veldazo -d "$database" -v ON_ERROR_STOP=1 -o /dev/null -f "$here/schema.sql"
fi

if ! answers; then
    nohup dotnet "$here/bin/Debug/net10.0/VeldazoServer.dll" > "/tmp/veldazo-server-$port.log" 2>&1 &
    echo $! > "$pidfile"
    for i in $(seq 100); do answers && break; sleep 0.2; done
    answers || { cat "/tmp/veldazo-server-$port.log"; exit 1; }
fi
