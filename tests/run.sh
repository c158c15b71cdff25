#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb; the log-in test goes through sshd, started here.
set -eu
cd "$(dirname "$0")/.."
bash scripts/services.sh
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/DegreePlanner.Tests.csproj
