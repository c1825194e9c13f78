#!/usr/bin/env bash
# Starts the MariaDB server that stands in for the Oracle server (sql_mode=ORACLE), with its own
# data folder outside the checkout, bound to 127.0.0.1 on its own port; creates the database and
# its user and loads the schema. Running it again does no harm. db/stop-db.sh stops it.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
: "${PROVINCE_DB_DIR:=/tmp/province-game-db}"
: "${PROVINCE_DB_PORT:=3407}"
: "${PROVINCE_DB_NAME:=province_game}"
: "${PROVINCE_DB_USER:=province}"
: "${PROVINCE_DB_PASSWORD:=province}"
sock="$PROVINCE_DB_DIR/mysqld.sock"
# mariadb-install-db gives root and the user running it an account that logs in by the socket.
client=(mariadb --protocol=socket --socket="$sock" -u"$(id -un)")

if ! command -v mariadbd >/dev/null && [ ! -x /usr/sbin/mariadbd ]; then
  echo "mariadb-server is not installed (apt-get install mariadb-server)" >&2; exit 1
fi
mkdir -p "$PROVINCE_DB_DIR"
if ! "${client[@]}" -e 'select 1' >/dev/null 2>&1; then
  if [ ! -d "$PROVINCE_DB_DIR/data/mysql" ]; then
    mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$PROVINCE_DB_DIR/data" \
      --auth-root-authentication-method=socket >"$PROVINCE_DB_DIR/install.log" 2>&1
  fi
  /usr/sbin/mariadbd --no-defaults --user="$(id -un)" --datadir="$PROVINCE_DB_DIR/data" \
    --socket="$sock" --pid-file="$PROVINCE_DB_DIR/mysqld.pid" --port="$PROVINCE_DB_PORT" \
    --bind-address=127.0.0.1 --sql-mode=ORACLE --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --log-error="$PROVINCE_DB_DIR/error.log" >/dev/null 2>&1 &
  for _ in $(seq 1 60); do
    "${client[@]}" -e 'select 1' >/dev/null 2>&1 && break
    sleep 0.5
  done
  "${client[@]}" -e 'select 1' >/dev/null
fi
"${client[@]}" <<SQL
CREATE DATABASE IF NOT EXISTS \`$PROVINCE_DB_NAME\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$PROVINCE_DB_USER'@'127.0.0.1' IDENTIFIED BY '$PROVINCE_DB_PASSWORD';
CREATE USER IF NOT EXISTS '$PROVINCE_DB_USER'@'localhost' IDENTIFIED BY '$PROVINCE_DB_PASSWORD';
GRANT ALL ON \`$PROVINCE_DB_NAME\`.* TO '$PROVINCE_DB_USER'@'127.0.0.1';
GRANT ALL ON \`$PROVINCE_DB_NAME\`.* TO '$PROVINCE_DB_USER'@'localhost';
SQL
if [ -f "$here/province-game.sql" ]; then
  "${client[@]}" "$PROVINCE_DB_NAME" < "$here/province-game.sql"
fi
echo "MariaDB (sql_mode=ORACLE) on 127.0.0.1:$PROVINCE_DB_PORT, database $PROVINCE_DB_NAME"
