#!/usr/bin/env bash
# Builds the service, prepares the database and serves src/ on http://127.0.0.1:8080/ through
# fastcgi-mono-server4 behind nginx. host/stop.sh stops both.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
bash db/setup.sh
dotnet build src/WebAppRestObtaNo.csproj -nologo -v quiet
mkdir -p host/run
nohup fastcgi-mono-server4 /applications=/:"$top/src" /socket=tcp:127.0.0.1:9000 \
    > host/run/fastcgi.log 2>&1 &
echo $! > host/run/fastcgi.pid
nginx -p "$top/" -c host/nginx.conf
for i in $(seq 1 120); do
    if curl -sf http://127.0.0.1:8080/api/start > /dev/null; then
        echo "serving on http://127.0.0.1:8080/"
        exit 0
    fi
    sleep 1
done
echo "the service did not answer; see host/run/fastcgi.log" >&2
exit 1
