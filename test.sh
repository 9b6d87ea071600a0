#!/usr/bin/env bash
# Builds every part of the solution and runs the xunit tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Cutter.sln -nologo -v q
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" bin/Tests.dll -noappdomain
