#!/usr/bin/env bash
# Starts the stand-ins EPOD needs on this machine, each named in the README: PostgreSQL behind the
# SQL Server stand-in, the trip data service stand-in, and CUPS with a PDF printer as the system
# default (the printer is a device; its PDFs land in /var/spool/cups-pdf/<user>). Run as root;
# installs missing Debian packages; safe to run again.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
missing=$(for p in mono-complete xvfb postgresql cups printer-driver-cups-pdf; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

sed -i 's#^Out .*#Out /var/spool/cups-pdf/${USER}#' /etc/cups/cups-pdf.conf
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for _ in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF

bash "$here/SqlServer/start.sh"
bash "$here/TripDataService/start.sh"
