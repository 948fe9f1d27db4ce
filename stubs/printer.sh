#!/usr/bin/env bash
# Printer stand-in: the print preview and print jobs need an installed printer, and a machine
# without one makes PageSettings throw "No printers are installed". This starts Debian's CUPS
# with the cups-pdf queue "PDF" as the default printer; printed pages land as PDF files
# (cups-pdf's Out directory, ~/PDF or /var/spool/cups-pdf/ANONYMOUS).
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
	cupsd
	for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
lpstat -d
