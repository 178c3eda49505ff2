#!/bin/bash
# Stand-in for SQL Server (the TDS endpoint handing the work to PostgreSQL): starts PostgreSQL 15,
# its role, and the stand-in on 127.0.0.1:${SQLSTANDIN_PORT:-1433} with the SQL login epod/epod.
# Idempotent, run as root, installs nothing. SQLSTANDIN_DEBUG=1 logs each batch and its translation.
set -e
cd "$(dirname "$0")"
PORT=${SQLSTANDIN_PORT:-1433}
LOG=${SQLSTANDIN_LOG:-/tmp/sqlserver-standin.log}
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

pg_ctlcluster 15 main start >/dev/null 2>&1 || pg_ctlcluster 15 main status >/dev/null
for _ in $(seq 30); do answers 5432 && break; sleep 1; done
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DO $$ BEGIN
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'sqlstandin') THEN
        CREATE ROLE sqlstandin LOGIN CREATEDB PASSWORD 'sqlstandin';
    END IF;
END $$;
GRANT CREATE ON DATABASE postgres TO sqlstandin;
SQL

if answers "$PORT"; then echo "SQL Server stand-in already answers on $PORT"; exit 0; fi
dotnet build -c Release -nologo -v q SqlServer.csproj >/tmp/sqlserver-standin-build.log 2>&1 \
    || { cat /tmp/sqlserver-standin-build.log; exit 1; }
nohup dotnet bin/Release/net10.0/SqlServer.dll --port "$PORT" --user epod --password epod \
    --pg "Host=127.0.0.1;Port=5432;Username=sqlstandin;Password=sqlstandin" ${SQLSTANDIN_DEBUG:+--debug} >"$LOG" 2>&1 &
for _ in $(seq 60); do answers "$PORT" && { echo "SQL Server stand-in on 127.0.0.1:$PORT, log $LOG"; exit 0; }; sleep 0.5; done
echo "SQL Server stand-in did not start; see $LOG" >&2
exit 1
