#!/usr/bin/env bash
# Builds the app, the store stand-in and the tests, then runs every test under Mono (and Xvfb
# when there is no display) with a scratch LocalApplicationData; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build stubs/StoreServer/StoreServer.csproj -nologo -v q -clp:ErrorsOnly || exit 1
dotnet build tests/WeltaRia.Tests/WeltaRia.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
RUNNER="$(dotnet msbuild tests/WeltaRia.Tests/WeltaRia.Tests.csproj -getProperty:PkgXunit_runner_console)/tools/net472/xunit.console.exe"
export XDG_DATA_HOME="$(mktemp -d)" MONO_IOMAP=all
mkdir -p TestResults
rm -f TestResults/results.xml
XVFB=(); [ -z "${DISPLAY:-}" ] && XVFB=(xvfb-run -a)
timeout 1800 "${XVFB[@]}" mono "$RUNNER" tests/WeltaRia.Tests/bin/Debug/net48/WeltaRia.Tests.dll -parallel none -noshadow -xml TestResults/results.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse("TestResults/results.xml").getroot().find("assembly")
    print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
except Exception as e:
    print("0 passed, 1 failed")
PY
exit $rc
