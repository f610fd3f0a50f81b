#!/usr/bin/env bash
# Builds the program and the tests, then runs the tests under a virtual display.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build src/DalvaVel.csproj -c Release -nologo -v q
dotnet build tests/DalvaVel.Tests.csproj -c Release -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$PWD/stubs/asound.conf MONO_IOMAP=all \
  xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Release/net48/DalvaVel.Tests.dll -noshadow "$@"
