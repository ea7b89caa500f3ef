#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on a virtual X display.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -c Release -nologo -v q || exit 1
export MONO_IOMAP=all
cd tests/bin/Release/net48
# The runner is copied beside the program so that Application.StartupPath is the program's folder,
# where its templates, skins and languages are.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* .
xvfb-run -a mono xunit.console.exe DVDCreater.Tests.dll -parallel none -noshadow -xml results.xml
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
print("%s passed, %s failed, %s skipped" % (a.get("passed"), int(a.get("failed")) + int(a.get("errors", "0")), a.get("skipped")))
PY
exit $rc
