#!/bin/bash
set -e
command -v mariadbd >/dev/null || { apt-get update && apt-get install -y mariadb-server; }
service mariadb start
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS Wf;
CREATE USER IF NOT EXISTS 'wf'@'localhost' IDENTIFIED BY 'wf';
GRANT ALL ON Wf.* TO 'wf'@'localhost';
SQL
mariadb Wf < "$(dirname "$0")/Wf.sql"
