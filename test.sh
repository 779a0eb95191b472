#!/usr/bin/env bash
# Sets up the database and the SQL Server stand-in, builds the service and runs the tests.
. "$(dirname "$0")/setup.sh"
trap 'pkill -f stubs/SqlServer/bin || true' EXIT
set +e
dotnet test tests/SoldaFen.Tests -nologo ${TEST_FILTER:+--filter $TEST_FILTER} 2>&1 | tee test.log
status=${PIPESTATUS[0]}
summary=$(grep -Eo 'Failed: +[0-9]+, Passed: +[0-9]+' test.log | tail -1)
failed=$(echo "$summary" | grep -Eo 'Failed: +[0-9]+' | grep -Eo '[0-9]+')
passed=$(echo "$summary" | grep -Eo 'Passed: +[0-9]+' | grep -Eo '[0-9]+')
echo "tests: ${passed:-0} passed, ${failed:-0} failed"
exit $status
