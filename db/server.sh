#!/usr/bin/env bash
# Starts a MariaDB server of its own: db/server.sh DATADIR PORT. On a new DATADIR it creates
# database daycare with db/schema.sql and user daycare (password daycare). Prints the server's pid.
set -eu
data=$1 port=$2
schema="$(cd "$(dirname "$0")" && pwd)/schema.sql"
fresh=0
if [ ! -d "$data/mysql" ]; then
  mkdir -p "$data"
  mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$data" --auth-root-authentication-method=normal >"$data.install.log" 2>&1
  fresh=1
fi
mariadbd --no-defaults --user="$(id -un)" --datadir="$data" --socket="$data/mysqld.sock" --pid-file="$data/mysqld.pid" \
  --port="$port" --bind-address=127.0.0.1 --log-error="$data/error.log" >/dev/null 2>&1 &
pid=$!
for _ in $(seq 1 60); do
  mariadb-admin --no-defaults -uroot --socket="$data/mysqld.sock" ping >/dev/null 2>&1 && break
  sleep 0.5
done
if [ "$fresh" = 1 ]; then
  mariadb --no-defaults -uroot --socket="$data/mysqld.sock" <<SQL
CREATE DATABASE daycare CHARACTER SET utf8mb4;
CREATE USER 'daycare'@'localhost' IDENTIFIED BY 'daycare';
CREATE USER 'daycare'@'127.0.0.1' IDENTIFIED BY 'daycare';
GRANT ALL ON daycare.* TO 'daycare'@'localhost';
GRANT ALL ON daycare.* TO 'daycare'@'127.0.0.1';
SQL
  mariadb --no-defaults -uroot --socket="$data/mysqld.sock" daycare <"$schema"
fi
echo "$pid"
