#!/usr/bin/env bash
# Starts what the program needs on this machine (MariaDB with the schema on 127.0.0.1:3306, a CUPS
# printer named as the printer settings say), builds it and opens the sales screen under Mono.
set -eu
cd "$(dirname "$0")/.."
bash database/mariadb.sh 3306 /var/lib/smartpos-mysql
printer=$(mariadb --protocol=tcp -h127.0.0.1 -P3306 -uroot -N -e \
  'SELECT POSprinterName FROM smart_pos_database.tbl_pos_ref_printer_settings LIMIT 1')
bash scripts/printer.sh "$printer"
dotnet build SmartPOS.csproj -nologo -v q -o bin/app
exec mono bin/app/SmartPOS.exe
