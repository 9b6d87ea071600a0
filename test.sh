#!/usr/bin/env bash
# Builds every part of the solution and runs the xunit tests under Mono. The runner is copied
# beside the program's assemblies, so that files read beside the entry assembly are found.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Cutter.sln -nologo -v q
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/{xunit.console.exe,xunit.console.exe.config,*.dll} bin/
mono bin/xunit.console.exe bin/Tests.dll -noappdomain
