#!/bin/bash
# Stand-in for the receipt printer (a device): starts CUPS with a queue named POS-Receipt backed
# by cups-pdf, so each printed receipt lands as a PDF in ~/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
lpadmin -p POS-Receipt -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
