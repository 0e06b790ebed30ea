#!/usr/bin/env bash
# Builds every project of the solution and runs the tests (net10.0 with dotnet test, net48 under Mono).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build RENBEBEX.sln -nologo -v:q -clp:NoSummary
dotnet test tests/RENBEBEX.Tests/RENBEBEX.Tests.csproj --no-build -nologo --filter "FullyQualifiedName!~StartTests"
# the web start scans every loaded assembly (AutoMapper); System.Data.SqlClient's SqlGuidCaster does not load on .NET 10,
# so the start test runs in a process of its own where no other test has loaded that assembly
dotnet test tests/RENBEBEX.Tests/RENBEBEX.Tests.csproj --no-build -nologo --filter "FullyQualifiedName~StartTests"
NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
for t in RENBEBEX.Legacy.Tests RENBEBEX.Reports.Tests; do
  mono "$NUGET_PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "tests/$t/bin/Debug/net48/$t.dll" -noshadow
done
