#!/usr/bin/env bash
# Builds and starts the UI server (004, which serves the UI 007) in the background; logs and pid
# in run/. Waits until it answers, then prints the address to open.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/cert.sh
mkdir -p run
src=004_TorsaNiaUIServerCode/src
url=$(python3 -c 'import json,sys; print(json.load(open(sys.argv[1]))["Kestrel"]["Endpoints"]["Https"]["Url"])' $src/appsettings.json)
if [ -f run/ui-server.pid ] && kill -0 "$(cat run/ui-server.pid)" 2>/dev/null; then
    echo "The UI server is already running (pid $(cat run/ui-server.pid))."
else
    dotnet build $src/TorsaNia.UI.Server.csproj -nologo -v q -clp:NoSummary > run/ui-server-build.log 2>&1 \
        || { tail -30 run/ui-server-build.log; exit 1; }
    # The content root, where appsettings.json and its relative certificate paths start, is the
    # working directory.
    (cd $src; nohup dotnet bin/Debug/net10.0/TorsaNia.UI.Server.dll > ../../run/ui-server.log 2>&1 &
        echo $! > ../../run/ui-server.pid)
fi
for _ in $(seq 60); do
    curl -sk -o /dev/null "$url/home/login" && break
    kill -0 "$(cat run/ui-server.pid)" 2>/dev/null || { tail -30 run/ui-server.log; exit 1; }
    sleep 1
done
curl -sk -o /dev/null "$url/home/login" || { echo "The UI server does not answer at $url; see run/ui-server.log."; exit 1; }
echo "UI server: open $url/home/login (log run/ui-server.log, stop: kill \$(cat run/ui-server.pid))"
