#!/usr/bin/env bash
# Builds the program, starts the SSH server and the SQL Server stand-in, and runs DegreePlanner.exe
# under Mono (under Xvfb when there is no display).
set -eu
cd "$(dirname "$0")/.."
dotnet build src/DegreePlanner.csproj -v q -nologo
dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo
bash scripts/services.sh sql
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono src/bin/Debug/net48/DegreePlanner.exe; fi
exec xvfb-run -a mono src/bin/Debug/net48/DegreePlanner.exe
