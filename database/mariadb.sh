#!/usr/bin/env bash
# Starts a MariaDB server of Debian's packages on 127.0.0.1:PORT with its data in DATADIR,
# unless one already answers there, and loads schema.sql when smart_pos_database is missing.
# MySql.Data 6.9.12 cannot open a connection when collations have NULL ids, hence the old-mode.
# Usage: database/mariadb.sh [PORT] [DATADIR]
set -eu
port=${1:-3306}
datadir=${2:-/var/lib/smartpos-mysql}
here=$(cd "$(dirname "$0")" && pwd)
client=(mariadb --protocol=tcp -h127.0.0.1 -P"$port" -uroot)
if ! "${client[@]}" -e 'SELECT 1' >/dev/null 2>&1; then
  if [ ! -d "$datadir/mysql" ]; then
    mkdir -p "$datadir"
    mariadb-install-db --user=root --datadir="$datadir" --auth-root-authentication-method=normal >/dev/null
  fi
  mkdir -p /run/mysqld
  nohup mariadbd --user=root --datadir="$datadir" --port="$port" --bind-address=127.0.0.1 \
    --socket="$datadir/mysqld.sock" --pid-file="$datadir/mysqld.pid" \
    --old-mode=NO_NULL_COLLATION_IDS --character-set-server=utf8mb4 >"$datadir/server.log" 2>&1 &
  for _ in $(seq 60); do "${client[@]}" -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
fi
if [ -z "$("${client[@]}" -N -e "SHOW DATABASES LIKE 'smart_pos_database'")" ]; then
  "${client[@]}" < "$here/schema.sql"
fi
