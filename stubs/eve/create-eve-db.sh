#!/bin/bash
# Creates the stand-in for the Eve device's database (Eve.sql) on this machine's Firebird, at the
# path that RES.DEFAULT_DB_PATH gives, unless it is already there. Firebird must be running
# (.ci/setup). Usage: create-eve-db.sh [database path]
set -e
db="${1:-/var/lib/firebird/3.0/data/Eve.fdb}"
login=(-user SYSDBA -password masterkey)
if echo "quit;" | isql-fb -q "${login[@]}" "localhost:$db" >/dev/null 2>&1; then
  echo "Eve database already exists: $db"
  exit 0
fi
echo "create database 'localhost:$db' page_size 8192 default character set UTF8;" | isql-fb -q "${login[@]}"
if ! isql-fb -q -b "${login[@]}" -i "$(dirname "$0")/Eve.sql" "localhost:$db"; then
  echo "drop database;" | isql-fb -q "${login[@]}" "localhost:$db" || true
  exit 1
fi
echo "Eve database created: $db"
