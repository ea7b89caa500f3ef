#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on a virtual X display.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -c Release -nologo -v q || exit 1
export MONO_IOMAP=all
# Each test runs the program's windows on a thread of its own; Mono's X input method support
# can then crash in XFilterEvent, so it is turned off.
export MONO_WINFORMS_XIM_STYLE=disabled
cd tests/bin/Release/net48
# The runner is copied beside the program so that Application.StartupPath is the program's folder,
# where its templates, skins and languages are.
# It runs the tests in its own application domain (an unload of a domain that held windows can
# hang under Mono), so it takes the tests' configuration, the program's settings.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* .
cp DVDCreater.Tests.dll.config xunit.console.exe.config
rm -f results.xml
xvfb-run -a mono xunit.console.exe DVDCreater.Tests.dll -parallel none -noshadow -noappdomain -xml results.xml &
runner=$!
# The runner writes results.xml when the run is over; a Mono process that is slow to shut down
# after that is ended.
while kill -0 $runner 2>/dev/null && [ ! -s results.xml ]; do sleep 2; done
for i in $(seq 1 15); do kill -0 $runner 2>/dev/null || break; sleep 1; done
pkill -P $runner 2>/dev/null; kill $runner 2>/dev/null; pkill -f "mono xunit.console.exe DVDCreater.Tests.dll" 2>/dev/null
[ -s results.xml ] || { echo "0 passed, 1 failed (the test run did not finish)"; exit 1; }
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
failed = int(a.get("failed")) + int(a.get("errors", "0"))
print("%s passed, %d failed, %s skipped" % (a.get("passed"), failed, a.get("skipped")))
sys.exit(1 if failed else 0)
PY
