#!/usr/bin/env bash
# Builds CMS, its stand-ins and its tests, starts the SQL Server stand-in on a fresh data folder
# and the update server stand-in, and runs the tests under Mono (in Xvfb, since the screens need a
# display).
set -eu
cd "$(dirname "$0")/.."
dotnet build -c Release -v q -nologo stubs/SqlServer
dotnet build -c Release -v q -nologo stubs/SmsGateway
dotnet build -v q -nologo tests/CMS.Tests
data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14331 "$data" > "$data/sqlserver.log" 2>&1 &
server=$!
bash stubs/UpdateServer/serve.sh 14323 > "$data/updateserver.log" 2>&1 &
updates=$!
trap 'kill $server $updates 2>/dev/null; rm -rf "$data"' EXIT
for i in $(seq 50); do grep -q listening "$data/sqlserver.log" && break; sleep 0.2; done
for i in $(seq 50); do grep -q "starting FTP server" "$data/updateserver.log" && break; sleep 0.2; done
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
cd tests/CMS.Tests/bin/Debug/net48
status=0
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" CMS.Tests.dll \
    -xml "$data/results.xml" || status=$?
python3 - "$data/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors'))} failed, {a.get('skipped')} skipped")
PY
exit $status
