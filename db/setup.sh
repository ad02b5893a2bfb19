#!/usr/bin/env bash
# Creates the database `zenritia` and the user `app_user` that the programs name, then loads
# the schema and its seed rows (MariaDB as root over the local socket).
set -e
cd "$(dirname "$0")"
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS zenritia CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'app_user'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
CREATE USER IF NOT EXISTS 'app_user'@'127.0.0.1' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL ON zenritia.* TO 'app_user'@'localhost';
GRANT ALL ON zenritia.* TO 'app_user'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
mysql -uroot zenritia < schema.sql
