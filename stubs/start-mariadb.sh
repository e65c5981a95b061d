#!/usr/bin/env bash
# Installs Debian's mariadb-server when it is missing, starts it and loads stubs/ww02.sql,
# the stand-in for the ERP's ww02 schema. Running it again does no harm.
set -euo pipefail
cd "$(dirname "$0")"
if ! dpkg -s mariadb-server >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
for i in $(seq 1 30); do
    mariadb-admin ping >/dev/null 2>&1 && break
    sleep 1
done
mariadb < ww02.sql
