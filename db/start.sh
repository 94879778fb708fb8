#!/usr/bin/env bash
# Starts the SQL Server stand-in (PostgreSQL + stubs/SqlServer on 127.0.0.1:$SQLPORT) and creates the database once from db/schema.sql,
# and the second pharmacy database ($RXDBNAME, default rxdb) once from stubs/RxDb/schema.sql.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
root="$(dirname "$here")"
port="${SQLPORT:-1433}"
dbname="$(printf %s "${DBNAME:-dratefen}" | tr A-Z a-z)"
schema="${SCHEMA:-$here/schema.sql}"
rxdbname="$(printf %s "${RXDBNAME:-rxdb}" | tr A-Z a-z)"
logdir="${SQLLOGDIR:-/tmp/sqlstandin}"
mkdir -p "$logdir"

ver="$(ls /usr/lib/postgresql | sort -n | tail -1)"
if ! pg_lsclusters -h | awk -v v="$ver" '$1==v && $2=="main" && $4=="online"' | grep -q .; then
    pg_ctlcluster "$ver" main start
fi
for _ in $(seq 1 30); do [ -S /var/run/postgresql/.s.PGSQL.5432 ] && break; sleep 0.5; done
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='root'\"" | grep -q 1 \
    || su postgres -c "psql -qc 'create role root superuser login'"

proj="$root/stubs/SqlServer"
dll="$proj/bin/Release/net10.0/SqlServer.dll"
dotnet build "$proj/SqlServer.csproj" -c Release -nologo -v q >"$logdir/build.log" 2>&1 || { cat "$logdir/build.log"; exit 1; }

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! listening; then
    nohup dotnet "$dll" "$port" >>"$logdir/sqlserver-$port.log" 2>&1 &
    echo $! >"$logdir/sqlserver-$port.pid"
    for _ in $(seq 1 60); do listening && break; sleep 0.5; done
    listening || { echo "SQL Server stand-in did not start; see $logdir/sqlserver-$port.log" >&2; exit 1; }
fi

if ! psql -d postgres -tAc "select 1 from pg_database where datname='$dbname'" | grep -q 1; then
    dotnet "$dll" --load "$schema" --db "$dbname"
fi
if ! psql -d postgres -tAc "select 1 from pg_database where datname='$rxdbname'" | grep -q 1; then
    dotnet "$dll" --load "$root/stubs/RxDb/schema.sql" --db "$rxdbname" >/dev/null
fi
echo "SQL Server stand-in on 127.0.0.1,$port; database $dbname"
