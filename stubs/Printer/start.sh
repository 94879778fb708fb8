#!/usr/bin/env bash
# The printer receipts and reports print on: Debian's CUPS with cups-pdf. Starts cupsd unless it runs and adds
# the default queue "PDF" unless it exists; each printout lands as a PDF file in ~/PDF.
set -euo pipefail
cups_up() { lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
if ! cups_up; then
    cupsd
    for _ in $(seq 1 20); do cups_up && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
    lpadmin -d PDF
fi
