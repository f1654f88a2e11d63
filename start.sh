#!/usr/bin/env bash
# Starts the Veldazo Trade Desktop, with PostgreSQL and the stand-in server started first where they are not running.
set -euo pipefail
cd "$(dirname "$0")"
[ -f src/bin/Debug/net48/TradeDesktop.exe ] || dotnet build TradeDesktop.sln
bash stubs/VeldazoServer/server.sh
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono TradeDesktop.exe; else exec xvfb-run -a mono TradeDesktop.exe; fi
