# Sourced by test.sh and start.sh: installs what is missing, recreates the database from src/Database,
# builds and starts the SQL Server stand-in (stubs/SqlServer) and builds the service.
set -euo pipefail
cd "$(dirname "${BASH_SOURCE[0]}")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v pkill >/dev/null || need+=(procps)
compgen -G "/usr/lib/postgresql/*/bin/postgres" >/dev/null || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi
pg_ctlcluster "$(ls /etc/postgresql | sort -V | tail -1)" main start 2>/dev/null || true
until pg_isready -q -h 127.0.0.1; do sleep 1; done
pkill -f stubs/SqlServer/bin || true
su postgres -c "psql -q" <<'SQL'
DROP DATABASE IF EXISTS soldafen;
DROP ROLE IF EXISTS soldafen;
CREATE ROLE soldafen LOGIN PASSWORD 'soldafen';
CREATE DATABASE soldafen OWNER soldafen;
SQL
cat src/Database/*.sql | PGPASSWORD=soldafen psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U soldafen soldafen
dotnet build stubs/SqlServer -v q -nologo
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll &
until (exec 3<>/dev/tcp/127.0.0.1/11433) 2>/dev/null; do sleep 1; done
dotnet build SoldaFen.csproj -v q -nologo
