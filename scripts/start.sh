#!/usr/bin/env bash
# Starts the program: builds it, starts redis-server and PostgreSQL (with the schema) if they are
# not running, then the host, which serves 001's site on http://127.0.0.1:${RALDATRO_PORT:-8080}/.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/servers.sh
dotnet build Raldatro.Host/Raldatro.Host.csproj -nologo -v q
export MONO_IOMAP=all
exec mono 001_RaldatroApplicationApi/bin/Raldatro.Host.exe 001_RaldatroApplicationApi
