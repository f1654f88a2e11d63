#!/usr/bin/env bash
# Builds everything, loads a fresh stand-in database of its own (veldazo_tests), starts the stand-in server on its own port,
# runs the tests under mono and Xvfb, then stops the server.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TradeDesktop.sln
export VELDAZO_PORT=8095 VELDAZO_SITE=http://127.0.0.1:8095 VELDAZO_DATABASE=veldazo_tests VELDAZO_EXPORT=/tmp/veldazo-export-tests
bash stubs/VeldazoServer/server.sh fresh
trap 'kill "$(cat /tmp/veldazo-server-8095.pid)" 2>/dev/null; rm -f /tmp/veldazo-server-8095.pid' EXIT
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
cd tests/TradeDesktop.Tests/bin/Debug/net48
xvfb-run -a mono "$runner" TradeDesktop.Tests.dll
