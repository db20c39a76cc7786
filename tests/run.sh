#!/usr/bin/env bash
# Builds the library and its tests, then runs the tests under Mono on a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -c Release Solvonex.Instrumentation.Tests.csproj
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net472*' | head -n 1)
xvfb-run -a mono "$runner" bin/Release/net48/Solvonex.Instrumentation.Tests.dll -parallel none "$@"
