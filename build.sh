#!/usr/bin/env bash
# Restores and builds everything, then runs the tests one at a time (libgdiplus is not thread-safe) under Mono in a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/tests.csproj -nologo -v q
[ -d example ] && dotnet build example/Example.csproj -nologo -v q
dll=$(dotnet msbuild tests/tests.csproj -nologo -getProperty:TargetPath)
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "$dll" -noappdomain -parallel none "$@"
