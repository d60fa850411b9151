#!/usr/bin/env bash
# Starts the launcher against the update server stand-in: builds what it needs, starts
# stubs/UpdateServer on 127.0.0.1 answering VERSION for D35, runs the launcher with http_proxy
# pointing at it (under xvfb-run where there is no display), and stops the server when the
# launcher exits. Usage: bash run-launcher.sh [VERSION | down]  (default 1.0.0.0, as in softVer.xml;
# "down" starts no server, so the service is unreachable).
set -e
cd "$(dirname "$0")"
version=${1:-1.0.0.0}
port=${PORT:-18080}
for project in ZL_3D_5D_AutoImage_publish stubs/UpdateServer stubs/updateZL35D; do
  dotnet build "$project" -v q -nologo | grep -E "error|Warn|Error" || true
done
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
echo "D35=$version" > "$work/versions.txt"
if [ "$version" != down ]; then
  mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe "$port" "$work/versions.txt" stubs/updateZL35D/bin/Debug/net48 &
  server=$!
  trap 'kill $server 2>/dev/null; rm -rf "$work"' EXIT
  until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do kill -0 $server; sleep 0.2; done
fi
run=""
[ -n "$DISPLAY" ] || run="xvfb-run -a"
http_proxy=http://127.0.0.1:$port MONO_IOMAP=all $run mono ZL_3D_5D_AutoImage_publish/bin/Debug/net48/ZL_3D_5D_AutoImage_publish.exe
