#!/usr/bin/env bash
# Starts the stand-in for the plan vendor's servers (stubs/server/server.py), which answers every
# *.example host that the two programs call. It must run as root, and running it again is harmless:
#  1. maps each host in data/hosts.txt to 127.0.0.1 in /etc/hosts (one line marked "# ip-standin");
#  2. makes a self-signed certificate with all those hosts as SANs and a subject of its own (so Mono never
#     confuses it with an earlier one; kept in the state folder), installs
#     it in /usr/local/share/ca-certificates/ and runs update-ca-certificates, whose ca-certificates-mono
#     hook copies it into Mono's store, so Mono's WebClient/HttpWebRequest/SOAP trust it;
#  3. starts server.py in the background on 127.0.0.1 ports 80 (http) and 443 (https) unless it is
#     already running; pid in <state>/server.pid, log in <state>/server.log.
# State folder: $STANDIN_STATE, default /tmp/ip-standin (users.json, outbox.txt with the "mailed"
# verification codes, certificate, pid, log). stop.sh stops the server.
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
STATE="${STANDIN_STATE:-/tmp/ip-standin}"
PY="$(command -v /usr/bin/python3 || command -v python3)"
mkdir -p "$STATE"
HOSTS=$(grep -v '^#' "$HERE/data/hosts.txt" | tr -s ' \n' ' ' | sed 's/ $//')

# 1. /etc/hosts (rewritten in place: it may be a bind mount)
NEWHOSTS="$(grep -v '# ip-standin$' /etc/hosts || true)"
printf '%s\n127.0.0.1 %s # ip-standin\n' "$NEWHOSTS" "$HOSTS" > /etc/hosts

# 2. certificate, remade only when the host list changed
CRT="$STATE/standin.crt"; KEY="$STATE/standin.key"
if [ ! -s "$CRT" ] || [ "$(cat "$STATE/cert.hosts" 2>/dev/null)" != "$HOSTS" ]; then
  SAN=$(printf 'DNS:%s,' $HOSTS); SAN=${SAN%,}
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 -subj "/CN=IntelligentPlanning stand-in $(date +%s)" \
    -addext "subjectAltName=$SAN" -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$KEY" -out "$CRT" 2>/dev/null
  echo "$HOSTS" > "$STATE/cert.hosts"
fi
if ! cmp -s "$CRT" /usr/local/share/ca-certificates/ip-standin.crt; then
  cp "$CRT" /usr/local/share/ca-certificates/ip-standin.crt
  update-ca-certificates >/dev/null 2>&1
  # without the ca-certificates-mono hook, sync Mono's store directly
  if [ ! -e /etc/ca-certificates/update.d/mono-keystore ] && command -v cert-sync >/dev/null; then
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
  fi
fi

# 3. server
up() { (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; }
if [ -s "$STATE/server.pid" ] && kill -0 "$(cat "$STATE/server.pid")" 2>/dev/null && up; then
  echo "stand-in already running (pid $(cat "$STATE/server.pid"))"
  exit 0
fi
nohup "$PY" "$HERE/server.py" --state "$STATE" --cert "$CRT" --key "$KEY" >>"$STATE/server.log" 2>&1 &
echo $! > "$STATE/server.pid"
for _ in $(seq 50); do
  if up; then echo "stand-in running (pid $(cat "$STATE/server.pid")), state in $STATE"; exit 0; fi
  kill -0 "$(cat "$STATE/server.pid")" 2>/dev/null || break
  sleep 0.2
done
echo "stand-in failed to start; see $STATE/server.log" >&2
tail -n 20 "$STATE/server.log" >&2
exit 1
