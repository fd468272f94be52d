#!/usr/bin/env bash
# Builds and runs all tests: starts the tests' own MariaDB on 127.0.0.1:3307 (the tests create
# their database on it), the CUPS printer and, without a display, Xvfb.
set -eu
cd "$(dirname "$0")/.."
bash database/mariadb.sh 3307 /tmp/smartpos-test-db
bash scripts/printer.sh SmartPOS_Printer
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1366x768x24 >/dev/null 2>&1 &
  export DISPLAY=:97
  sleep 2
fi
dotnet test tests/SmartPOS.Tests
