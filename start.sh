#!/usr/bin/env bash
# Builds and starts the example host (Word's part) with the add-in: ./start.sh [file.docx]
# Copies Solrazo/ into $HOME/Solrazo where missing (the installer's part) and s1kd-validate.exe
# into $HOME/Solrazo/s1kd/; puts stubs/ first on PATH (xdg-open stand-in); runs under Mono.
set -eo pipefail
cd "$(dirname "$0")"
${BUILD_LOCK:+flock "$BUILD_LOCK"} dotnet build example/Host.csproj -nologo -v q -clp:ErrorsOnly
mkdir -p "$HOME/Solrazo/s1kd"
cp -rn Solrazo/. "$HOME/Solrazo/"
cp example/bin/Debug/net48/s1kd-validate.exe "$HOME/Solrazo/s1kd/"
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
doc="${1:+$(realpath "$1")}"
exec mono example/bin/Debug/net48/Host.exe ${doc:+"$doc"}
