#!/usr/bin/env bash
# Builds every part of the solution and runs the xunit tests under Mono. The runner is copied
# beside the program's assemblies and takes the program's configuration, so that files read beside
# the entry assembly and the program's settings are found. The settings go to a scratch folder,
# and windows to a virtual display when there is none.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
export XDG_CONFIG_HOME="$(mktemp -d)"
dotnet build Cutter.sln -nologo -v q
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/{xunit.console.exe,*.dll} bin/
cp bin/GUI.exe.config bin/xunit.console.exe.config
run="mono bin/xunit.console.exe bin/Tests.dll -noappdomain"
if [ -z "${DISPLAY:-}" ]; then run="xvfb-run -a $run"; fi
$run
