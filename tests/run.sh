#!/usr/bin/env bash
# Builds every part, starts the stand-ins of stubs/ on this machine, runs the tests under Mono
# and stops the stand-ins. Ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
ROOT=$PWD
RUN=$ROOT/run/tests
rm -rf "$RUN" && mkdir -p "$RUN"
export MONO_IOMAP=all

dotnet build Backend.sln -c Release -nologo -v q || exit 1

wait_port() { for i in $(seq 1 150); do (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.2; done; echo "port $1 not open"; return 1; }

# SQL Server stand-in on 14330 (the host's App.config points at it), built from LanvoRo/Database
dotnet stubs/SqlServer/bin/Release/SqlServer.dll 14330 LanvoRo/Database "$RUN/ais.sqlite" > "$RUN/sqlserver.log" 2>&1 &
SQL_PID=$!

# SMTP stand-in on 2525, writing each mail under run/tests/mails (nm_smtp_servers rows point at it)
dotnet stubs/Smtp/bin/Release/Smtp.dll 2525 "$RUN/mails" > "$RUN/smtp.log" 2>&1 &
PIDS="$SQL_PID $!"
trap 'kill $PIDS 2>/dev/null' EXIT
wait_port 14330 || exit 1
wait_port 2525 || exit 1

XUNIT=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mono "$XUNIT" tests/bin/Release/Tests.dll -parallel none -noshadow 2>&1 | tee "$RUN/xunit.log"
status=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+' "$RUN/xunit.log" | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: [0-9]+' "$RUN/xunit.log" | tail -1 | grep -oE '[0-9]+')
errors=$(grep -oE 'Errors: [0-9]+' "$RUN/xunit.log" | tail -1 | grep -oE '[0-9]+')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} ))
echo "$(( total - failed )) passed, $failed failed"
[ "$status" -eq 0 ] && [ "$total" -gt 0 ]
