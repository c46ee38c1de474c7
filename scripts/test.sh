#!/usr/bin/env bash
# Builds every project in ECell.sln and runs the xunit tests under Mono.
# Prints "N passed, N failed" from the runner's -xml counts; exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build ECell.sln -nologo -v q -clp:ErrorsOnly
started_db=
if ! { [ -f .run/sqlserver.pid ] && kill -0 "$(cat .run/sqlserver.pid)" 2>/dev/null; }; then started_db=1; fi
scripts/db-start.sh ${started_db:+--reset}   # a database this run starts is created afresh from db/*.sql
trap '[ -z "$started_db" ] || scripts/db-stop.sh || true' EXIT
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mapfile -t dlls < <(ls tests/*/bin/Debug/net48/*.Tests.dll | grep -v /ECellDesigner.Tests.dll)
mkdir -p .run
rm -f .run/*.xml
rc=0
# Each assembly has its own runner. Mono may end a runner with an error after the results are written (as below):
# failures are counted from them. Mono 6.8 may also crash a runner before any result is written (a SIGSEGV in the
# runtime's own interface-call setup, build_imt_slots, at random): such a runner is run once more.
for dll in "${dlls[@]}"; do
  xml=.run/$(basename "$dll" .dll).xml
  xvfb-run -a mono --debug "$runner" "$dll" -nologo -noshadow -xml "$xml" || [ -s "$xml" ] ||
    xvfb-run -a mono --debug "$runner" "$dll" -nologo -noshadow -xml "$xml" || [ -s "$xml" ] || rc=1
done
# A database this run started is created afresh for the designer's tests too: the reference trees they open are read
# node by node and grow with every form the other tests stored.
[ -z "$started_db" ] || { scripts/db-stop.sh >/dev/null && scripts/db-start.sh --reset; }
# The designer's tests share one main window for the run, in the runner's own application domain (their harness reads
# its config file itself). Mono's form finalizers may still lay out after the display has gone and end the runner with
# an error once the results are written: its failures are counted from the results. A runner that Mono crashed before
# any result is written is run once more, on a database created afresh if this run started it.
designer() { xvfb-run -a mono --debug "$runner" tests/ECellDesigner.Tests/bin/Debug/net48/ECellDesigner.Tests.dll -nologo -noshadow -appdomains denied -xml .run/designer.xml || [ -s .run/designer.xml ]; }
designer || { [ -z "$started_db" ] || { scripts/db-stop.sh >/dev/null && scripts/db-start.sh --reset; }; designer; } || rc=1
count() { cat .run/*.xml | grep -o '<assembly [^>]*' | grep -oE " ($1)=\"[0-9]+\"" | grep -oE '[0-9]+' | awk '{s+=$1} END {print s+0}'; }
passed=$(count passed); failed=$(count 'failed|errors')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$rc" -eq 0 ] && [ "${failed:-0}" -eq 0 ]
