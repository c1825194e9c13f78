#!/usr/bin/env bash
# Stops the MariaDB server that db/start-db.sh started (and only that one).
: "${PROVINCE_DB_DIR:=/tmp/province-game-db}"
pidfile="$PROVINCE_DB_DIR/mysqld.pid"
[ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null
exit 0
