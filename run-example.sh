#!/usr/bin/env bash
# Runs the data access library's example: builds it, starts the SQL Server stand-in
# (stubs/SqlServer) on 127.0.0.1:14330 with a new SQLite file, runs the example, stops the stand-in.
set -e
cd "$(dirname "$0")"
for project in examples/DataAccessExample stubs/SqlServer; do
  dotnet build "$project" -v q -nologo | grep -E "error|Warn|Error" || true
done
work=$(mktemp -d)
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 14330 "$work/example.db" > "$work/server.log" &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$work"' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; do kill -0 $server; sleep 0.2; done
mono examples/DataAccessExample/bin/Debug/net48/DataAccessExample.exe
