#!/usr/bin/env bash
# Starts the SMS gateway stand-in on 127.0.0.1:$SMSPORT (31480 by default) in the background, unless
# something already listens there. Messages it receives are appended to $SMSLOGDIR/received.jsonl.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
port="${SMSPORT:-31480}"
logdir="${SMSLOGDIR:-/tmp/sms-standin}"
mkdir -p "$logdir"

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if listening; then
    echo "SMS gateway stand-in already listening on 127.0.0.1:$port"
    exit 0
fi

dll="$here/bin/Release/net10.0/SmsGateway.dll"
dotnet build "$here/SmsGateway.csproj" -c Release -nologo -v q >"$logdir/build.log" 2>&1 || { cat "$logdir/build.log"; exit 1; }
nohup dotnet "$dll" "$port" "$logdir/received.jsonl" >>"$logdir/sms-$port.log" 2>&1 &
echo $! >"$logdir/sms-$port.pid"
for _ in $(seq 1 40); do listening && break; sleep 0.5; done
listening || { echo "SMS gateway stand-in did not start; see $logdir/sms-$port.log" >&2; exit 1; }
echo "SMS gateway stand-in on 127.0.0.1:$port"
