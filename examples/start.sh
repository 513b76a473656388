#!/usr/bin/env bash
# Starts the servers' stand-ins on 127.0.0.1 (port $PORT, 5080 by default), runs the Start example
# against them with the arguments given, then stops them.
set -euo pipefail
cd "$(dirname "$0")/.."
port="${PORT:-5080}"
dotnet build ToxicProducts.sln -v q --nologo > /dev/null
dotnet stubs/Servers/bin/Debug/net10.0/Servers.dll --urls "http://127.0.0.1:$port" > /dev/null &
server=$!
trap 'kill $server' EXIT
for _ in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.2
done
dotnet examples/Start/bin/Debug/net10.0/Start.dll "http://127.0.0.1:$port" "$@"
