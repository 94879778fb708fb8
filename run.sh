#!/usr/bin/env bash
# Starts the program: PostgreSQL and the SQL Server stand-in (db/start.sh creates the database "dratefen" from
# db/schema.sql only when it does not exist, and never resets it), a CUPS PDF printer "PDF" (printouts land in
# ~/PDF as PDF files), the payment server, SMS gateway and mail server stand-ins, then builds DrateFen and runs it
# under the current display, or Xvfb when $DISPLAY is unset.
set -euo pipefail
cd "$(dirname "$0")"
db/start.sh
stubs/PcCharge/start.sh
stubs/SmsGateway/start.sh
stubs/Mail/start.sh
stubs/Printer/start.sh

dotnet build src/DrateFen.csproj -nologo -v q -clp:ErrorsOnly
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono DrateFen.exe
else
    exec xvfb-run -a mono DrateFen.exe
fi
