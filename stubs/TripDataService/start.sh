#!/usr/bin/env bash
# Starts the stand-in for the trip data SOAP service (see Program.cs) at the two https addresses
# Program.RefreshConfig names. Run as root; safe to run again. Settings (environment):
#   TRIPDATA_RECORDS  record folder (default /tmp/epod-tripdata)
#   TRIPDATA_LOG      service log (default /tmp/epod-tripdata-service.log)
# To restart after a change: kill "$(cat /tmp/epod-tripdata-service.pid)" and run this again.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
names=(services-aggregates.example services-cement.example)
crt=/usr/local/share/ca-certificates/epod-tripdata.crt
key=/etc/ssl/private/epod-tripdata.key
work=/tmp/epod-tripdata-service
pidfile=$work.pid
log=${TRIPDATA_LOG:-$work.log}
export TRIPDATA_RECORDS=${TRIPDATA_RECORDS:-/tmp/epod-tripdata} DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1

# A self-signed certificate for both names, trusted by the system and by Mono.
if [ ! -s "$crt" ] || [ ! -s "$key" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=${names[1]}" \
        -addext "subjectAltName=DNS:${names[0]},DNS:${names[1]}" -keyout "$key" -out "$crt" 2>/dev/null
    chmod 600 "$key"
    rm -f /etc/ssl/certs/epod-tripdata.pem
fi
[ -e /etc/ssl/certs/epod-tripdata.pem ] || update-ca-certificates >/dev/null 2>&1
[ -e /etc/ssl/certs/epod-tripdata.pem ] || { echo "update-ca-certificates did not take $crt" >&2; exit 1; }
# Debian's mono hook runs cert-sync on update; sync by hand if Mono's store still lacks the certificate.
fingerprint=$(openssl x509 -in "$crt" -noout -fingerprint -sha1 | sed 's/.*=//')
grep -rqF "SHA1 Fingerprint=$fingerprint" /usr/share/.mono/new-certs/Trust 2>/dev/null ||
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null

# Both names lead to this machine.
for name in "${names[@]}"; do
    awk -v n="$name" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == n) f = 1 } END { exit !f }' /etc/hosts ||
        echo "127.0.0.1 $name" >> /etc/hosts
done

answers() {
    for name in "${names[@]}"; do
        [ "$(curl -s -o /dev/null -w '%{http_code}' "https://$name/Services/tripdata.asmx")" != 000 ] || return 1
    done
}

running() { [ -s "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; }

# Start it unless it runs already; wait until it answers (a copy shutting down is followed by a new one).
started=
for _ in $(seq 60); do
    if answers; then
        echo "trip data service answers at https://{${names[0]},${names[1]}}/Services/tripdata.asmx (pid $(cat "$pidfile"), records in $TRIPDATA_RECORDS, log $log)"
        exit 0
    fi
    if ! running; then
        [ -z "$started" ] || break
        started=1
        dotnet build "$here/TripDataService.csproj" -c Release -v q --artifacts-path "$work" >"$work.build.log" 2>&1 ||
            { cat "$work.build.log"; exit 1; }
        env Logging__LogLevel__Microsoft.AspNetCore=Warning Kestrel__Endpoints__Https__Url=https://127.0.0.1:443 \
            Kestrel__Endpoints__Https__Certificate__Path="$crt" Kestrel__Endpoints__Https__Certificate__KeyPath="$key" \
            setsid dotnet "$work/bin/TripDataService/release/TripDataService.dll" >>"$log" 2>&1 </dev/null &
        echo $! >"$pidfile"
    fi
    sleep 1
done
echo "trip data service did not answer; see $log" >&2
tail -n 20 "$log" >&2
exit 1
