#!/usr/bin/env bash
# Builds every project of the solution and runs the tests (net10.0 with dotnet test, net48 under Mono).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build RENBEBEX.sln -nologo -v:q -clp:NoSummary
dotnet test tests/RENBEBEX.Tests/RENBEBEX.Tests.csproj --no-build -nologo
NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
for t in RENBEBEX.Legacy.Tests RENBEBEX.Reports.Tests; do
  mono "$NUGET_PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "tests/$t/bin/Debug/net48/$t.dll" -noshadow
done
