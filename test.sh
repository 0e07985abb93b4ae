#!/usr/bin/env bash
# Builds and runs the tests on a clean checkout: start.sh installs what is missing, starts
# MariaDB and the site; the databases are then created anew from db/ and the tests run.
set -eu
cd "$(dirname "$0")"
mariadb -e "select 1" >/dev/null 2>&1 && mariadb -e "DROP DATABASE IF EXISTS db_09N_CA01; DROP DATABASE IF EXISTS PDA_IntermediateDb"
./start.sh
dotnet test tests/WSV001.Tests/WSV001.Tests.csproj -nologo "$@"
