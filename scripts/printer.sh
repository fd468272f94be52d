#!/usr/bin/env bash
# Starts CUPS (Debian's cupsd) when it is not running and adds a cups-pdf queue named NAME as the
# default printer; under Mono, System.Drawing reads printers and paper sizes through CUPS.
# Usage: scripts/printer.sh [NAME]
set -eu
name=${1:-SmartPOS_Printer}
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 30); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p "$name" >/dev/null 2>&1 || lpadmin -p "$name" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d "$name"
