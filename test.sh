#!/usr/bin/env bash
# Builds the add-in and its tests, then runs them under Mono in Xvfb (xunit.runner.console) with
# a temporary HOME (= Documents) and stubs/ first on PATH. Prints xunit's summary; the results
# are in tests/bin/results.xml. Exit code: non-zero on a failed build or test.
set -eo pipefail
cd "$(dirname "$0")"
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
${BUILD_LOCK:+flock "$BUILD_LOCK"} dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
home="$(mktemp -d)"
trap 'kill "$xvfb" 2>/dev/null; rm -rf "$home"' EXIT
export HOME="$home" S1000D_TEST_HOME="$home" XDG_OPEN_LOG="$home/xdg-open.log"
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
# Xvfb takes a free display itself and writes its number once it accepts clients. Local clients
# need no cookie (xvfb-run's is bound to the host name, and a changed host name shuts them out).
Xvfb -displayfd 3 -screen 0 1600x1000x24 -nolisten tcp -ac 3>"$home/display" 2>"$home/xvfb.log" &
xvfb=$!
for _ in $(seq 300); do [ -s "$home/display" ] && break; sleep 0.1; done
[ -s "$home/display" ] || { cat "$home/xvfb.log" >&2; echo "Xvfb did not start" >&2; exit 1; }
export DISPLAY=":$(cat "$home/display")"
results=tests/bin/results.xml
rm -f "$results"
setsid mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none -nocolor -xml "$results" "$@" &
runner=$!
# Mono may not exit while a failed test left the UI thread stuck: once the results are written,
# give the runner 15 s, then stop it (its whole process group).
while kill -0 "$runner" 2>/dev/null; do
  if [ -s "$results" ]; then
    for _ in $(seq 15); do kill -0 "$runner" 2>/dev/null && sleep 1; done
    kill -- -"$runner" 2>/dev/null || true
    break
  fi
  sleep 1
done
wait "$runner" || true
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as E
a = E.parse(sys.argv[1]).getroot().findall('assembly')
sys.exit(1 if sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a) else 0)
PY
