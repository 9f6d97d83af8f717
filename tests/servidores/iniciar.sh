#!/usr/bin/env bash
# Sobe em segundo plano os servidores que os testes da exportação usam: FTP 127.0.0.1:2121, FTPS 127.0.0.1:2990 e
# SMTP 127.0.0.1:2525, com as pastas em /tmp/taltarix-testes (ftp, ftps, emails; certificado em ftps-cert.pem).
# Escreve os pids em /tmp/taltarix-testes/servidores.pid; espera as portas abrirem.
set -euo pipefail
cd "$(dirname "$0")"
BASE=/tmp/taltarix-testes
mkdir -p "$BASE"
: > "$BASE/servidores.pid"
/usr/bin/python3 ftp.py 2121 "$BASE/ftp" > "$BASE/ftp.log" 2>&1 & echo $! >> "$BASE/servidores.pid"
/usr/bin/python3 ftps.py 2990 "$BASE/ftps" > "$BASE/ftps.log" 2>&1 & echo $! >> "$BASE/servidores.pid"
/usr/bin/python3 smtp.py 2525 "$BASE/emails" > "$BASE/smtp.log" 2>&1 & echo $! >> "$BASE/servidores.pid"
for PORTA in 2121 2990 2525; do
    for _ in $(seq 1 50); do (exec 3<>/dev/tcp/127.0.0.1/$PORTA) 2>/dev/null && break; sleep 0.2; done
done
