#!/usr/bin/env bash
# Stand-in for SQL Server: Debian's PostgreSQL server (apt-get install -y postgresql) on 127.0.0.1,
# in a folder of its own. The ADODB stand-in (stubs/ADODB) opens the product's SQL Server
# connections on it as the user postgres (PGUSER) without a password (trust on loopback only).
#   ./postgres.sh [start|stop]    PG_DIR (default /tmp/pp-pg), PGPORT (default 5432)
# Start keeps the databases of an earlier start in the same folder.
set -e
dir="${PG_DIR:-/tmp/pp-pg}"
port="${PGPORT:-5432}"
bin="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
if [ ! -x "$bin/pg_ctl" ]; then
	echo "postgres: the PostgreSQL server is not installed (apt-get install -y postgresql)" >&2
	exit 1
fi
# the server refuses to run as root: root runs it as the postgres account
as() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/sh -c "$*"; else sh -c "$*"; fi; }

case "${1:-start}" in
	stop)
		[ -f "$dir/data/postmaster.pid" ] && as "'$bin/pg_ctl' -D '$dir/data' -m fast -w stop" >/dev/null
		exit 0 ;;
	start) ;;
	*) echo "usage: $0 [start|stop]" >&2; exit 2 ;;
esac

mkdir -p "$dir"
[ "$(id -u)" = 0 ] && chown postgres "$dir"
if [ ! -f "$dir/data/PG_VERSION" ]; then
	as "'$bin/initdb' -D '$dir/data' -U postgres -A trust -E UTF8 --locale=C.UTF-8" >/dev/null
fi
if ! as "'$bin/pg_ctl' -D '$dir/data' status" >/dev/null 2>&1; then
	as "'$bin/pg_ctl' -D '$dir/data' -l '$dir/server.log' -w -o \"-c listen_addresses=127.0.0.1 -p $port -k '$dir'\" start" >/dev/null ||
		{ echo "postgres: the server could not start on 127.0.0.1:$port (see $dir/server.log)" >&2; exit 1; }
fi
