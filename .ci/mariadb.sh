#!/usr/bin/env bash
# Starts a MariaDB server for the tests on 127.0.0.1:33306 (data under /tmp) with the database
# and user that tests/DatabaseDataSourceTests.cs uses by default; leaves a running one alone.
set -euo pipefail
dir=/tmp/rdm-mariadb
port=${RDM_TEST_MARIADB_PORT:-33306}
database=${RDM_TEST_MARIADB_DATABASE:-rdm_tests}
user=${RDM_TEST_MARIADB_USER:-rdm_tests}
password=${RDM_TEST_MARIADB_PASSWORD:-rdm-tests-password}
me=$(id -un)
sock=$dir/mysqld.sock
admin() { mariadb --no-defaults --protocol=socket -S "$sock" -u"$me" "$@"; }

if ! admin -e 'SELECT 1' >/dev/null 2>&1; then
  mkdir -p "$dir"
  if [ ! -d "$dir/data/mysql" ]; then
    mariadb-install-db --no-defaults --user="$me" --datadir="$dir/data" --auth-root-authentication-method=socket >"$dir/install.log" 2>&1
  fi
  setsid nohup mariadbd --no-defaults --user="$me" --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mysqld.pid" \
    --bind-address=127.0.0.1 --port="$port" --log-error="$dir/error.log" >/dev/null 2>&1 </dev/null &
  for _ in $(seq 1 60); do
    admin -e 'SELECT 1' >/dev/null 2>&1 && break
    sleep 0.5
  done
fi

admin <<SQL
CREATE DATABASE IF NOT EXISTS \`$database\`;
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$password';
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$password';
GRANT ALL ON \`$database\`.* TO '$user'@'127.0.0.1';
GRANT ALL ON \`$database\`.* TO '$user'@'localhost';
SQL
echo "MariaDB for the tests: 127.0.0.1:$port, database $database, user $user"
