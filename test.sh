#!/usr/bin/env bash
# Builds the solution and runs every test (PostgreSQL must be running, see README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ClientServer.slnx
dotnet test ClientServer.slnx --no-build
# The desktop program's tests (net48) run under mono on a virtual display.
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/ClientServer.Desktop.Tests/bin/Debug/net48/ClientServer.Desktop.Tests.dll
