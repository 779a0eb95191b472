# Sourced by test.sh and start.sh: installs what is missing, starts PostgreSQL with the database from src/Database,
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
# A PostgreSQL server of the project's own, made anew at each setup, so no state a machine kept can stop it
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
pgdata=${TMPDIR:-/tmp}/soldafen-pg
export PGHOST=127.0.0.1 PGPORT=15432
pkill -9 -f "$pgdata" || true
rm -rf "$pgdata" && mkdir -p "$pgdata" && chown postgres "$pgdata"
su postgres -c "$pgbin/initdb -D $pgdata -E UTF8 --locale=C.UTF-8 -A scram-sha-256 --auth-local=peer" >/dev/null
su postgres -c "$pgbin/pg_ctl -s -w -D $pgdata -l $pgdata/log -o '-p $PGPORT -k $pgdata -c listen_addresses=$PGHOST' start" \
    || { tail -20 "$pgdata/log"; exit 1; }
pkill -f stubs/SqlServer/bin || true
su postgres -c "psql -q -h $pgdata" <<'SQL'
CREATE ROLE soldafen LOGIN PASSWORD 'soldafen';
CREATE DATABASE soldafen OWNER soldafen;
SQL
cat src/Database/*.sql | PGPASSWORD=soldafen psql -q -v ON_ERROR_STOP=1 -U soldafen soldafen
dotnet build stubs/SqlServer -v q -nologo
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll &
timeout 60 bash -c 'until (exec 3<>/dev/tcp/127.0.0.1/11433) 2>/dev/null; do sleep 1; done'
dotnet build SoldaFen.csproj -v q -nologo
