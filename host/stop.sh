#!/usr/bin/env bash
# Stops what host/start.sh started.
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
[ -f host/run/nginx.pid ] && nginx -p "$top/" -c host/nginx.conf -s stop
[ -f host/run/fastcgi.pid ] && kill "$(cat host/run/fastcgi.pid)" 2>/dev/null
rm -f host/run/fastcgi.pid
exit 0
