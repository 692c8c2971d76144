#!/usr/bin/env bash
# Builds WeltaRia and the store stand-in, starts the stand-in on 127.0.0.1:5080 (the address
# src/App.config names), waits until it answers, runs the app under Mono (under Xvfb when there
# is no display) and stops the stand-in when the app exits. One-time codes appear in this console.
set -euo pipefail
cd "$(dirname "$0")"
PORT=5080
dotnet build stubs/StoreServer/StoreServer.csproj -nologo -v q -clp:ErrorsOnly
dotnet build src/WeltaRia.csproj -nologo -v q -clp:ErrorsOnly
dotnet stubs/StoreServer/bin/Debug/net10.0/StoreServer.dll --urls "http://127.0.0.1:$PORT" &
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true' EXIT
for _ in $(seq 1 100); do curl -sf "http://127.0.0.1:$PORT/" >/dev/null && break; sleep 0.2; done
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono src/bin/Debug/net48/WeltaRia.exe
else
  mono src/bin/Debug/net48/WeltaRia.exe
fi
