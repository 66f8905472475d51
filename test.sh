#!/usr/bin/env bash
# Builds every project and runs the tests under Mono; exits non-zero when either fails.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build VALLAREX.sln -c Release -nologo -v q
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
mono "$NUGET/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/VALLAREX.ReportingFramework.Tests/bin/Release/net48/VALLAREX.ReportingFramework.Tests.dll -noshadow
