#!/bin/bash
# Stands in for the plant's Oracle server: a private PostgreSQL cluster on 127.0.0.1:1521 with database ORA11G,
# user PMCLTS (the password App.config's DbPassword names), db/schema.sql, Oracle's DUAL and stubs/db/sample.sql.
set -e
ROOT=$(cd "$(dirname "$0")/../.." && pwd)
PGDIR=${CLTS_PGDIR:-/tmp/clts-pg}
BIN=/usr/lib/postgresql/15/bin
as_pg() { runuser -u postgres -- "$@"; }
exec 9>"$PGDIR.lock"; flock 9
as_pg $BIN/pg_ctl status -D "$PGDIR/data" >/dev/null 2>&1 && exit 0
rm -rf "$PGDIR"; mkdir -p "$PGDIR"; chown postgres "$PGDIR"
as_pg $BIN/initdb -D "$PGDIR/data" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
as_pg $BIN/pg_ctl start -w -D "$PGDIR/data" -l "$PGDIR/log" \
  -o "-c listen_addresses=127.0.0.1 -c port=1521 -c unix_socket_directories=$PGDIR" >/dev/null 9>&-
PW=$(sed -n 's/.*key="DbPassword" value="\([^"]*\)".*/\1/p' "$ROOT/src/App.config" | sed 's/&lt;/</g; s/&gt;/>/g; s/&amp;/\&/g')
psql() { as_pg /usr/bin/psql -q -v ON_ERROR_STOP=1 -h "$PGDIR" -p 1521 -U postgres "$@"; }
psql -d postgres -c "CREATE ROLE \"PMCLTS\" LOGIN PASSWORD '$PW'" -c 'CREATE DATABASE "ORA11G"'
psql -d ORA11G -f "$ROOT/db/schema.sql" -f "$ROOT/stubs/db/sample.sql" \
  -c 'CREATE VIEW public.DUAL AS SELECT LOCALTIMESTAMP(0) AS SYSDATE' \
  -c 'GRANT USAGE ON SCHEMA PLMOD TO "PMCLTS"' -c 'GRANT SELECT ON ALL TABLES IN SCHEMA PLMOD, public TO "PMCLTS"'
echo "PostgreSQL (Oracle stand-in) on 127.0.0.1:1521, data in $PGDIR"
