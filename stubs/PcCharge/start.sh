#!/usr/bin/env bash
# Starts the PC-Charge payment server stand-in on 127.0.0.1:$PCCHARGEPORT (31419 by default) in the
# background, unless something already listens there. It declines every charge; only a test's own
# "op=approve-next" request makes the next one approved.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
port="${PCCHARGEPORT:-31419}"
logdir="${PCCHARGELOGDIR:-/tmp/pccharge-standin}"
mkdir -p "$logdir"

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if listening; then
    echo "PC-Charge stand-in already listening on 127.0.0.1:$port"
    exit 0
fi

dll="$here/bin/Release/net10.0/PcCharge.dll"
dotnet build "$here/PcCharge.csproj" -c Release -nologo -v q >"$logdir/build.log" 2>&1 || { cat "$logdir/build.log"; exit 1; }
nohup dotnet "$dll" "$port" >>"$logdir/pccharge-$port.log" 2>&1 &
echo $! >"$logdir/pccharge-$port.pid"
for _ in $(seq 1 40); do listening && break; sleep 0.5; done
listening || { echo "PC-Charge stand-in did not start; see $logdir/pccharge-$port.log" >&2; exit 1; }
echo "PC-Charge stand-in on 127.0.0.1:$port"
