#!/bin/bash
# Builds everything, starts the SQL Server stand-in and the site (run.sh), runs the tests against
# http://127.0.0.1:8080/, and stops what it started.
cd "$(dirname "$0")"
dotnet build -v q -nologo tests/Tests.csproj || exit 1
./run.sh > run.log 2>&1 &
for i in $(seq 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Contact.aspx && break
    kill -0 $! 2>/dev/null || { cat run.log; exit 1; }
    sleep 1
done
dotnet test tests/Tests.csproj --no-build
rc=$?
kill $!
wait
exit $rc
