#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3307 (data in /tmp/hotel-mariadb) if it is not up yet, and loads the
# schema and seed of 002 into a fresh database "hotel" (user hotel / hotel).
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
DATA=/tmp/hotel-mariadb SOCK=/tmp/hotel-mariadb.sock PORT=3307
if ! mysqladmin -S "$SOCK" -u root ping >/dev/null 2>&1; then
  if [ ! -d "$DATA/mysql" ]; then
    mkdir -p "$DATA"; chown mysql:mysql "$DATA"
    mysql_install_db --user=mysql --datadir="$DATA" --lower-case-table-names=1 >/dev/null
  fi
  (mysqld_safe --user=mysql --datadir="$DATA" --socket="$SOCK" --port="$PORT" --bind-address=127.0.0.1 \
     --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin -S "$SOCK" -u root ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -S "$SOCK" -u root <<SQL
DROP DATABASE IF EXISTS hotel;
CREATE DATABASE hotel DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'hotel'@'127.0.0.1' IDENTIFIED BY 'hotel';
CREATE USER IF NOT EXISTS 'hotel'@'localhost' IDENTIFIED BY 'hotel';
GRANT ALL ON hotel.* TO 'hotel'@'127.0.0.1';
GRANT ALL ON hotel.* TO 'hotel'@'localhost';
SQL
for f in "$top"/002_TELSALIABillCommonDataAccessMySQ/sql/*.sql; do
  [ -e "$f" ] && mysql -S "$SOCK" -u root --default-character-set=utf8mb4 hotel < "$f"
done
echo "MariaDB up on 127.0.0.1:$PORT, database hotel loaded"
