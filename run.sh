#!/bin/bash
# Starts the SQL Server stand-in (with the given script, or src/App_Data/Marina.sql) and the site,
# served by fastcgi-mono-server4 behind nginx on http://127.0.0.1:8080/, until Ctrl-C.
set -e
cd "$(dirname "$0")"
script=${1:+$(realpath "$1")}
dotnet build -v q -nologo src/Marina.csproj
dotnet build -v q -nologo stubs/SqlServer/SqlServer.csproj
work=$(mktemp -d)
mkdir -p /tmp/marina-mail "$work/tmp"
ln -s "$PWD/src" "$work/src"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$work"' EXIT
trap 'exit 130' INT TERM
dotnet stubs/SqlServer/bin/Debug/net8.0/SqlServer.dll $script &
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$work" -c "$PWD/host/nginx.conf" &
echo "The site is at http://127.0.0.1:8080/Default.aspx; mail goes to /tmp/marina-mail."
wait -n
