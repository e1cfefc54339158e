#!/bin/sh
# Starts the affiliate-service stand-in (stubs/affiliate_server.py) at the service's real host
# names: maps them to 127.0.0.1 in /etc/hosts, makes a self-signed certificate for them and trusts
# it (system store and, through ca-certificates-mono, Mono's), then starts the server on
# 127.0.0.1:443 in the background. Needs root. Running it again changes nothing more; to serve
# another data file, kill the pid in $dir/server.pid first.
# Usage: stubs/affiliate.sh [data.json]   (default stubs/affiliate-data.json)
set -e
here="$(cd "$(dirname "$0")" && pwd)"
data="$(realpath "${1:-$here/affiliate-data.json}")"
dir="${EVTARIX_AFFILIATE_DIR:-/var/lib/evtarix-affiliate}"
hosts="pub.alimama.com login.taobao.com"
mkdir -p "$dir"
for h in $hosts; do
  grep -q "^127\.0\.0\.1 $h\$" /etc/hosts || echo "127.0.0.1 $h" >> /etc/hosts
done
if [ ! -f "$dir/cert.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=affiliate stand-in" \
    -addext "subjectAltName=$(echo $hosts | sed 's/\([^ ]*\)/DNS:\1/g; s/ /,/g')" \
    -addext "basicConstraints=critical,CA:TRUE" -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
fi
if ! cmp -s "$dir/cert.pem" /usr/local/share/ca-certificates/evtarix-affiliate.crt; then
  cp "$dir/cert.pem" /usr/local/share/ca-certificates/evtarix-affiliate.crt
  update-ca-certificates >/dev/null 2>&1
  cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || true
fi
if [ -f "$dir/server.pid" ] && grep -qs affiliate_server "/proc/$(cat "$dir/server.pid")/cmdline"; then
  exit 0
fi
python3 "$here/affiliate_server.py" "$data" "$dir/cert.pem" "$dir/key.pem" >"$dir/server.log" 2>&1 &
echo $! > "$dir/server.pid"
sleep 1
