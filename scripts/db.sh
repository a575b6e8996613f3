#!/bin/bash
# Starts PostgreSQL if it is not running and makes sure the role "hopscotch" exists.
# With a database name as argument, creates that database from src/App_Data/Hopscotch.sql
# when it is missing (with "fresh" as second argument, drops it first).
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
if ! pg_isready -q -h 127.0.0.1; then
    cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
    pg_ctlcluster $cluster start
    for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
fi
psql_admin() { su postgres -c "psql -qtA -v ON_ERROR_STOP=1 $*"; }
if [ "$(psql_admin "-c \"SELECT 1 FROM pg_roles WHERE rolname='hopscotch'\"")" != "1" ]; then
    psql_admin "-c \"CREATE ROLE hopscotch LOGIN PASSWORD 'hopscotch' CREATEDB\""
fi
db="$1"
[ -z "$db" ] && exit 0
export PGPASSWORD=hopscotch
if [ "$2" = "fresh" ]; then
    psql -qtA -h 127.0.0.1 -U hopscotch -d postgres -c "DROP DATABASE IF EXISTS $db WITH (FORCE)" >/dev/null
fi
if [ "$(psql -qtA -h 127.0.0.1 -U hopscotch -d postgres -c "SELECT 1 FROM pg_database WHERE datname='$db'")" != "1" ]; then
    psql -qtA -h 127.0.0.1 -U hopscotch -d postgres -c "CREATE DATABASE $db" >/dev/null
    psql -q -h 127.0.0.1 -U hopscotch -d "$db" -v ON_ERROR_STOP=1 -f "$root/src/App_Data/Hopscotch.sql" >/dev/null
fi
