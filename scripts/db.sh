#!/usr/bin/env bash
# The program's MariaDB: `start` runs Debian's mariadbd in run/mariadb on 127.0.0.1:3306 with
# sql_mode=ORACLE (the first start creates the data folder and loads db/schema.sql and db/seed.sql);
# it does nothing when the server already runs. `stop` stops it. DB_PORT sets another port.
set -euo pipefail
cd "$(dirname "$0")/.."
dir=$PWD/run/mariadb
sock=$dir/mariadb.sock
port=${DB_PORT:-3306}
opts=(--no-defaults --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mariadb.pid"
      --port=$port --bind-address=127.0.0.1 --skip-name-resolve --sql-mode=ORACLE
      --lower-case-table-names=1 --character-set-server=utf8mb4 --log-error="$dir/error.log")
as_root=(mariadb --no-defaults --socket="$sock" -uroot)

running() { mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1; }

start() {
    if running; then
        echo "MariaDB already runs on 127.0.0.1:$port"
        return
    fi
    mkdir -p "$dir"
    if [ ! -d "$dir/data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$dir/data" --user="$(id -un)" \
            --lower-case-table-names=1 --skip-test-db >"$dir/install.log" 2>&1
    fi
    setsid mariadbd "${opts[@]}" --user="$(id -un)" </dev/null >/dev/null 2>&1 &
    for _ in $(seq 60); do
        running && break
        sleep 0.5
    done
    running || { echo "MariaDB did not start; see $dir/error.log" >&2; exit 1; }
    if [ ! -f "$dir/loaded" ]; then
        "${as_root[@]}" <<'SQL'
DROP USER IF EXISTS ''@'localhost';
DROP DATABASE IF EXISTS torsania;
DROP USER IF EXISTS 'torsania'@'%', 'admin'@'%';
CREATE DATABASE torsania CHARACTER SET utf8mb4;
CREATE USER 'torsania'@'%' IDENTIFIED BY 'torsania';
GRANT ALL PRIVILEGES ON torsania.* TO 'torsania'@'%';
SQL
        "${as_root[@]}" torsania <db/schema.sql
        "${as_root[@]}" torsania <db/seed.sql
        touch "$dir/loaded"
        echo "MariaDB: database torsania created (app account torsania/torsania, user admin/TorsaNia1)"
    fi
    echo "MariaDB runs on 127.0.0.1:$port"
}

stop() {
    if running; then
        mariadb-admin --no-defaults --socket="$sock" -uroot shutdown
    fi
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
