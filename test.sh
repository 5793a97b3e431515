#!/usr/bin/env bash
# Builds the add-in and its tests, then runs them under Mono in Xvfb (xunit.runner.console) with
# a temporary HOME (= Documents) and stubs/ first on PATH. Prints xunit's summary; the results
# are in tests/bin/results.xml. Exit code: non-zero on a failed build or test.
set -eo pipefail
cd "$(dirname "$0")"
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
${BUILD_LOCK:+flock "$BUILD_LOCK"} dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
home="$(mktemp -d)"
trap 'rm -rf "$home"' EXIT
export HOME="$home" S1000D_TEST_HOME="$home" XDG_OPEN_LOG="$home/xdg-open.log"
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none -nocolor -xml tests/bin/results.xml "$@"
