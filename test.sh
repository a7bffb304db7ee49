#!/usr/bin/env bash
# Installs what is missing, builds MiraVex and its tests, and runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
./install.sh
dotnet build tests/MiraVex.Tests.csproj -nologo -v q -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/MiraVex.Tests.exe -noshadow "$@"
