#!/bin/bash
# Stands in for the crane PC's network: runs CMD... in private mount and network namespaces where this host has the
# sample crane's 172.x address (stubs/db/sample.sql) on loopback and in a generated /etc/hosts, with a private database
# stand-in on 127.0.0.1:1521. Nothing is sent to that address; the machine's own /etc/hosts and network are left alone.
# (Mono's Dns.Resolve(GetHostName()) lists the interfaces' addresses, so the hosts file alone would not do.)
D=$(cd "$(dirname "$0")" && pwd)
IP=$(grep -o "'172\.[0-9.]*'" "$D/db/sample.sql" | head -1 | tr -d "'")
trap 'exit 143' TERM INT HUP
if [ -z "$CLTS_HOSTS" ]; then
    H=$(mktemp /tmp/clts-hosts.XXXXXX); N=$(hostname); trap 'rm -f "$H"' EXIT
    { grep -vw -- "$N" /etc/hosts; echo "127.0.0.1 $N"; echo "$IP $N"; } > "$H"; chmod 644 "$H"
    CLTS_HOSTS=$H unshare -m -n "$0" "$@"; exit
fi
ip link set lo up && ip addr add "$IP/32" dev lo && mount --bind "$CLTS_HOSTS" /etc/hosts || exit 1
export CLTS_PGDIR=$(mktemp -d /tmp/clts-pg.XXXXXX)
trap 'runuser -u postgres -- /usr/lib/postgresql/15/bin/pg_ctl stop -D "$CLTS_PGDIR/data" -m fast >/dev/null
      rm -rf "$CLTS_PGDIR" "$CLTS_PGDIR.lock"' EXIT
"$D/db/start-db.sh" >/dev/null || exit 1
"$@"
