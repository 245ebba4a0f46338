#!/usr/bin/env bash
# Starts the program: builds the solution, makes the certificate, starts MariaDB, the Web API
# (fastcgi-mono-server4 behind nginx, 008_TorsaNiaWeb/nginx.conf) and the UI server, in the
# background with logs and pids in run/; waits until each answers and prints where it listens.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$PWD
mkdir -p run/log run/nginx/temp
running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

dotnet build TorsaNia.sln -nologo -v q -clp:NoSummary > run/log/build.log 2>&1 \
    || { grep -E ' error |error:' run/log/build.log | sort -u | tail -30; exit 1; }
bash scripts/cert.sh
if [ -f scripts/db.sh ]; then
    bash scripts/db.sh start
fi

# Web API: nginx.conf holds both addresses (nginx's https one and fastcgi's).
conf=$root/008_TorsaNiaWeb/nginx.conf
listen=$(sed -n 's/^ *listen \([0-9.:]*\) ssl;/\1/p' "$conf")
fastcgi=$(sed -n 's/^ *fastcgi_pass \([0-9.:]*\);/\1/p' "$conf" | head -1)
if ! running run/fastcgi.pid; then
    setsid fastcgi-mono-server4 /applications=/:"$root/008_TorsaNiaWeb/src" /socket=tcp:"$fastcgi" \
        </dev/null >run/log/fastcgi.log 2>&1 &
    echo $! > run/fastcgi.pid
fi
nginx=(nginx -p "$root/run/nginx/" -c "$conf" -e "$root/run/nginx/error.log")
if running run/nginx/nginx.pid; then
    "${nginx[@]}" -s reload
else
    "${nginx[@]}"
fi
# The first request starts the application; anything but nginx's 502/504 is its answer.
for _ in $(seq 120); do
    code=$(curl -sk -o /dev/null -w '%{http_code}' "https://$listen/api/" || true)
    case $code in 000|502|504) ;; *) break ;; esac
    running run/fastcgi.pid || { tail -30 run/log/fastcgi.log; exit 1; }
    sleep 1
done
case $code in 000|502|504) echo "The Web API does not answer at https://$listen/; see run/log/."; exit 1 ;; esac
echo "Web API: https://$listen/api/ (logs in run/log/ and run/nginx/; stop: kill \$(cat run/fastcgi.pid); ${nginx[*]} -s stop)"

# UI server (004), which serves the UI (007).
bash scripts/start-ui.sh
echo "Sign in as admin / TorsaNia1."
