#!/bin/bash
# Builds the program and its tests, then runs them under Mono (needs PostgreSQL on localhost and
# a display: DISPLAY is set to :99 when none is given).
set -e
cd "$(dirname "$0")/.."
export DISPLAY=${DISPLAY:-:99} MONO_IOMAP=all
dotnet build tests/GalsaNo.Tests -v q -nologo
out=tests/GalsaNo.Tests/bin/Debug/net48
set +e
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe $out/GalsaNo.Tests.dll -noshadow -xml $out/hasil.xml "$@"
rc=$?
python3 - "$out/hasil.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
