#!/usr/bin/env bash
# Builds the program and its tests and runs the tests under Mono (needs a display: xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/PFIM.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')
MONO_IOMAP=all mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/PFIM.Tests.dll -noshadow "$@"
