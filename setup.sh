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
# The newest PostgreSQL cluster (made where there is none), on its own port; each wait gives up after a minute
pg_lsclusters -h | grep -q . || pg_createcluster "$(ls /usr/lib/postgresql | sort -V | tail -1)" main
read -r pgv pgc PGPORT _ < <(pg_lsclusters -h | sort -V | tail -1)
export PGPORT
echo "PostgreSQL $pgv/$pgc on port $PGPORT"
pg_ctlcluster "$pgv" "$pgc" status >/dev/null || pg_ctlcluster "$pgv" "$pgc" start || true
for _ in {1..60}; do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
pg_isready -h 127.0.0.1 || { tail -20 "/var/log/postgresql/postgresql-$pgv-$pgc.log"; exit 1; }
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
for _ in {1..60}; do (exec 3<>/dev/tcp/127.0.0.1/11433) 2>/dev/null && break; sleep 1; done
(exec 3<>/dev/tcp/127.0.0.1/11433)
dotnet build SoldaFen.csproj -v q -nologo
