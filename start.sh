#!/usr/bin/env bash
# Sets up the database and the SQL Server stand-in, then serves SoldaFen at http://127.0.0.1:8080/Service1.svc
. "$(dirname "$0")/setup.sh"
exec mono bin/Debug/net48/SoldaFen.exe
