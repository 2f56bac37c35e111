#!/usr/bin/env bash
# Stand-in for the SQL Server instance: starts/stops a private MariaDB 10.11 for Obiadek (bash stubs/mariadb.sh start|stop).
# Settings: OBIADEK_MARIADB_DIR (data, socket, pid, log; default /tmp/obiadek-mariadb), OBIADEK_MARIADB_PORT (default 3307).
set -euo pipefail

DIR="${OBIADEK_MARIADB_DIR:-/tmp/obiadek-mariadb}"
PORT="${OBIADEK_MARIADB_PORT:-3307}"
DATA="$DIR/data"
SOCK="$DIR/mariadb.sock"
PID="$DIR/mariadb.pid"
CNF="$DIR/my.cnf"
LOG="$DIR/mariadb.log"

klient() { mariadb --defaults-file="$CNF" --protocol=socket -uroot "$@"; }

dziala() { [ -f "$PID" ] && kill -0 "$(cat "$PID")" 2>/dev/null; }

start() {
  mkdir -p "$DIR"
  cat > "$CNF" <<EOF
[client]
socket = $SOCK
[mariadbd]
user = root
datadir = $DATA
socket = $SOCK
pid-file = $PID
log-error = $LOG
port = $PORT
bind-address = 127.0.0.1
skip-name-resolve
lower_case_table_names = 1
character-set-server = utf8mb4
collation-server = utf8mb4_polish_ci
sql_mode = MSSQL,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES
innodb_buffer_pool_size = 64M
innodb_log_file_size = 16M
skip-log-bin
EOF
  if dziala; then
    echo "MariaDB already running (port $PORT, $DIR)"
  else
    if [ ! -d "$DATA/mysql" ]; then
      rm -rf "$DATA"
      mariadb-install-db --defaults-file="$CNF" --user=root --datadir="$DATA" \
        --auth-root-authentication-method=socket --skip-test-db > "$DIR/install.log" 2>&1 \
        || { cat "$DIR/install.log" >&2; exit 1; }
    fi
    nohup /usr/sbin/mariadbd --defaults-file="$CNF" > /dev/null 2>&1 &
  fi
  local i
  for i in $(seq 1 120); do
    if klient -e "select 1" > /dev/null 2>&1; then break; fi
    if [ "$i" -gt 20 ] && ! dziala; then break; fi
    sleep 0.5
  done
  klient -e "select 1" > /dev/null 2>&1 || { echo "MariaDB did not start, see $LOG" >&2; tail -20 "$LOG" >&2 || true; exit 1; }
  klient <<'EOF'
CREATE USER IF NOT EXISTS 'obiadek'@'%' IDENTIFIED BY 'obiadek';
CREATE USER IF NOT EXISTS 'obiadek'@'localhost' IDENTIFIED BY 'obiadek';
GRANT ALL PRIVILEGES ON *.* TO 'obiadek'@'%' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'obiadek'@'localhost' WITH GRANT OPTION;
CREATE DATABASE IF NOT EXISTS `Obiadek` CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci;
FLUSH PRIVILEGES;
EOF
  echo "MariaDB running: 127.0.0.1:$PORT, socket $SOCK, data $DATA"
}

stop() {
  if dziala; then
    local p; p="$(cat "$PID")"
    klient -e "shutdown" > /dev/null 2>&1 || kill "$p" 2>/dev/null || true
    local i
    for i in $(seq 1 60); do kill -0 "$p" 2>/dev/null || break; sleep 0.5; done
    if kill -0 "$p" 2>/dev/null; then kill -9 "$p" 2>/dev/null || true; fi
    echo "MariaDB stopped"
  else
    echo "MariaDB not running"
  fi
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  *) echo "usage: bash $0 start|stop" >&2; exit 2 ;;
esac
