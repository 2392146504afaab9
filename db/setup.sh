#!/usr/bin/env bash
# Installs Debian's MariaDB where it is missing, starts it, creates the database and the user of the
# player's default GAME_DB setting and loads the ad table's schema. It can run twice.
set -e
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null && [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null
    for i in $(seq 30); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS game_db;
CREATE USER IF NOT EXISTS 'game_user'@'%' IDENTIFIED BY 'game_pass';
GRANT ALL ON game_db.* TO 'game_user'@'%';
SQL
mariadb game_db < schema.sql
