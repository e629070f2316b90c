#!/usr/bin/env bash
# Starts CMS with what it needs from stubs/: first the SQL Server stand-in (its database files are
# kept in ~/.cms-data), the SMS gateway stand-in (its outbox in ~/.cms-sms) and the update server
# stand-in (FTP, stubs/UpdateServer), then the program itself under Mono on the current display.
set -eu
cd "$(dirname "$0")"
dotnet build -c Release -v q -nologo stubs/SqlServer
dotnet build -c Release -v q -nologo stubs/SmsGateway
dotnet build -v q -nologo src
data="$HOME/.cms-data"
mkdir -p "$data"
: > "$data/sqlserver.log"
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14330 "$data" >> "$data/sqlserver.log" 2>&1 &
server=$!
mkdir -p "$HOME/.cms-sms"
dotnet stubs/SmsGateway/bin/Release/net10.0/SmsGateway.dll 14332 "$HOME/.cms-sms" 1000 > "$HOME/.cms-sms/gateway.log" 2>&1 &
gateway=$!
bash stubs/UpdateServer/serve.sh 14321 > "$data/updateserver.log" 2>&1 &
updates=$!
trap 'kill $server $gateway $updates 2>/dev/null' EXIT
for i in $(seq 50); do grep -q listening "$data/sqlserver.log" && break; sleep 0.2; done
MONO_IOMAP=all mono src/bin/Debug/net48/CMS.exe
