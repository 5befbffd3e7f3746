#!/usr/bin/env bash
# Builds everything, starts the stand-ins and runs the tests under Xvfb, with openbox as the
# window manager (minimizing needs one), by xunit's console runner under Mono.
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/ReminderTests/ReminderTests.csproj
bash stubs/stand-ins.sh
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
status=0
xvfb-run -a sh -c "openbox >/dev/null 2>&1 & sleep 1; mono '$runner' tests/ReminderTests/bin/Debug/net48/ReminderTests.dll -noshadow -parallel none -xml tests/results.xml" || status=$?
python3 -c "import xml.etree.ElementTree as t; a=t.parse('tests/results.xml').getroot().find('assembly'); print(a.get('passed'), 'passed,', int(a.get('failed')) + int(a.get('errors')), 'failed')" || true
exit $status
