#!/usr/bin/env bash
# Starts the program: builds it, starts redis-server and PostgreSQL (with the schema) if they are
# not running, and the outside-services stand-in, then the host, which serves 001's site on http://127.0.0.1:${RALDATRO_PORT:-8080}/.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/servers.sh
dotnet build Raldatro.Host/Raldatro.Host.csproj -nologo -v q
dotnet build stubs/OutsideServices/OutsideServices.csproj -nologo -v q
export MONO_IOMAP=all
# The stand-in for the outside services (see README) on 127.0.0.1:8090.
(echo > /dev/tcp/127.0.0.1/8090) 2>/dev/null || mono stubs/OutsideServices/bin/Debug/net48/OutsideServices.exe 8090 001_RaldatroApplicationApi/App_Data/files/GoFileStore &
exec mono 001_RaldatroApplicationApi/bin/Raldatro.Host.exe 001_RaldatroApplicationApi
