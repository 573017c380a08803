#!/usr/bin/env bash
# Builds the plug-in, the example and the tests, then runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a mono "$runner" bin/Debug/net48/Tests.dll -noshadow -parallel none "$@"
