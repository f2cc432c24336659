#!/usr/bin/env bash
# The start command: builds DayCare, starts a local MariaDB on port 3306 (data in ~/.daycare-db,
# schema loaded on first start) when none answers there, and runs DayCare.exe under Mono.
# Arguments go to the program ("anketa" opens the survey form).
set -eu
cd "$(dirname "$0")"
dotnet build src -nologo -v q
if ! mariadb-admin --no-defaults -h127.0.0.1 -P3306 --connect-timeout=2 ping >/dev/null 2>&1; then
  db/server.sh "$HOME/.daycare-db" 3306 >/dev/null
fi
exec mono src/bin/Debug/net48/DayCare.exe "$@"
