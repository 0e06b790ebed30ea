#!/usr/bin/env bash
# Builds every project of the solution and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build RENBEBEX.sln -nologo -v:q -clp:NoSummary
dotnet test tests/RENBEBEX.Tests/RENBEBEX.Tests.csproj --no-build -nologo
