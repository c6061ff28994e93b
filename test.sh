#!/usr/bin/env bash
# Builds the solution and runs every test (PostgreSQL must be running, see README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet test ClientServer.slnx
