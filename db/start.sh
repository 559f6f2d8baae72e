#!/usr/bin/env bash
# Installs MariaDB from Debian's packages where it is missing, starts it, lets root@localhost sign in
# over TCP with the empty password that polacz.php uses, and loads the bookstore's database afresh.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb -uroot -e "ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('')"
mariadb -uroot < inzynieria.sql
