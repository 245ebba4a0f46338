#!/usr/bin/env bash
# Makes the self-signed certificate that nginx (Web API) and Kestrel (UI server) share, once.
set -euo pipefail
cd "$(dirname "$0")/.."
mkdir -p run/cert
if [ ! -f run/cert/torsania.crt ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 825 -subj "/CN=localhost" \
        -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
        -keyout run/cert/torsania.key -out run/cert/torsania.crt 2>/dev/null
fi
