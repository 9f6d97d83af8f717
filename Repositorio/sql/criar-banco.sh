#!/usr/bin/env bash
# Cria do zero o banco PostgreSQL local (padrão: taltarix; outro nome no 1º argumento), com o usuário taltarix
# (senha taltarix), e carrega os arquivos *.sql desta pasta em ordem de nome. Instala e liga o PostgreSQL do
# Debian se preciso. Roda como root.
set -euo pipefail
cd "$(dirname "$0")"
BANCO=${1:-taltarix}

if ! command -v pg_ctlcluster >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
VERSAO=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$VERSAO" main start >/dev/null 2>&1 || true
until pg_isready -q -h 127.0.0.1 -p 5432; do sleep 1; done

su postgres -c "psql -q -v ON_ERROR_STOP=1" >/dev/null <<SQL
SET client_min_messages = warning;
SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = '$BANCO' AND pid <> pg_backend_pid();
DROP DATABASE IF EXISTS $BANCO;
DO \$\$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'taltarix') THEN
        CREATE ROLE taltarix LOGIN PASSWORD 'taltarix';
    END IF;
END \$\$;
CREATE DATABASE $BANCO OWNER taltarix;
SQL

for ARQUIVO in [0-9]*.sql; do
    PGPASSWORD=taltarix psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U taltarix -d "$BANCO" -f "$ARQUIVO" >/dev/null
done
echo "banco $BANCO criado"
