#!/usr/bin/env bash
# Stops the stand-in server started by start.sh (the process in <state>/server.pid only). The
# /etc/hosts line, the installed certificate and the state folder stay for the next start.
STATE="${STANDIN_STATE:-/tmp/ip-standin}"
if [ -s "$STATE/server.pid" ] && kill "$(cat "$STATE/server.pid")" 2>/dev/null; then
  echo "stand-in stopped"
fi
rm -f "$STATE/server.pid"
