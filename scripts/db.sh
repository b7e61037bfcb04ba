#!/usr/bin/env bash
# Starts MariaDB when it is not running, creates the user that the programs' config files name,
# and loads Database/ when the databases are missing (or always, with --reload). Installs nothing:
# .ci/run and the README name the Debian packages.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
user=payroll
password=payroll

if ! mysqladmin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
    (mysqld_safe --user=mysql >/dev/null 2>&1 &)
    for _ in $(seq 60); do
        mysqladmin ping --silent >/dev/null 2>&1 && break
        sleep 1
    done
    mysqladmin ping --silent
fi

mysql -uroot <<SQL
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$password';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$password';
GRANT ALL PRIVILEGES ON \`db%\`.* TO '$user'@'localhost';
GRANT ALL PRIVILEGES ON \`db%\`.* TO '$user'@'127.0.0.1';
SQL

# dbGeneralData first: the other databases' views read its lookup tables. dbPersonnelDataCenter is the
# data center's copy of the personnel (PersonnelManagementDatabase.ConnectionStringForDataCenter).
for db in dbGeneralData dbPersonnel dbPay dbPersonnelDataCenter; do
    if [ "${1:-}" = --reload ] || ! mysql -uroot -e "USE $db" >/dev/null 2>&1; then
        mysql -uroot -e "DROP DATABASE IF EXISTS $db; CREATE DATABASE $db CHARACTER SET utf8mb4 COLLATE utf8mb4_persian_ci"
        mysql -uroot "$db" < "$root/Database/$db.sql"
    fi
done
