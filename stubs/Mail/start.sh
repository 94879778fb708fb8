#!/usr/bin/env bash
# The mail server the program sends to (password reset, receipts): RX_Miscellaneous points it at
# 127.0.0.1:$SMTPPORT (2525 by default). Debian's python3-aiosmtpd does the work: it takes every message
# and keeps it in the Maildir $MAILDIR (default /tmp/mail-standin/Maildir). Starts it in the background
# unless something already listens there.
set -euo pipefail
port="${SMTPPORT:-2525}"
dir="${MAILDIR:-/tmp/mail-standin/Maildir}"
mkdir -p "$(dirname "$dir")"

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if listening; then
    echo "mail server already listening on 127.0.0.1:$port"
    exit 0
fi
nohup /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$port" -c aiosmtpd.handlers.Mailbox "$dir" >>"$(dirname "$dir")/smtp-$port.log" 2>&1 &
for _ in $(seq 1 40); do listening && break; sleep 0.25; done
listening || { echo "mail server did not start" >&2; exit 1; }
echo "mail server on 127.0.0.1:$port, mail kept in $dir"
