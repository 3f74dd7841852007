#!/usr/bin/env bash
# Builds the solution and runs every test. Installs MariaDB if missing, starts MariaDB and
# PostgreSQL on 127.0.0.1, creates the user and databases that RetailCamModulesConfig/Config.json names.
set -euo pipefail
cd "$(dirname "$0")"

DB_USER=fensatix DB_PASS=fensatix
MARIA_DBS="billing incident remark doris retailcamcontrolpanel centralservercontrol resellerportal supportportal retailcammodule"

if ! command -v mariadbd >/dev/null 2>&1 && ! [ -x /usr/sbin/mariadbd ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mariadbd --user=root --bind-address=127.0.0.1 --port=3306 >/tmp/mariadb.log 2>&1 &)
  for _ in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
{
  echo "CREATE USER IF NOT EXISTS '$DB_USER'@'%' IDENTIFIED BY '$DB_PASS';"
  echo "CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';"
  # Doris (production) has no key-length limit; the wide composite keys of DorisContext fit
  # MariaDB's 3072-byte limit only with a one-byte charset, so its stand-in database uses latin1.
  echo "CREATE DATABASE IF NOT EXISTS \`doris\` CHARACTER SET latin1;"
  for db in $MARIA_DBS; do
    echo "CREATE DATABASE IF NOT EXISTS \`$db\`;"
    echo "GRANT ALL ON \`$db\`.* TO '$DB_USER'@'%'; GRANT ALL ON \`$db\`.* TO '$DB_USER'@'localhost';"
  done
} | mariadb -uroot
# The Cube cubes: tables of the analytics database that no context creates (each made when missing).
mariadb -uroot doris < 005_FensaTixUtility/src/Cubes.sql

PG_VER=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_ctlcluster "$PG_VER" main status >/dev/null 2>&1 || pg_ctlcluster "$PG_VER" main start
for _ in $(seq 30); do pg_isready -q -h 127.0.0.1 -p 5432 && break; sleep 1; done
su postgres -c "psql -qAt" <<SQL >/dev/null
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$DB_USER') THEN
    CREATE ROLE $DB_USER LOGIN PASSWORD '$DB_PASS' CREATEDB;
  END IF;
END \$\$;
SQL
su postgres -c "psql -qAtc \"SELECT 1 FROM pg_database WHERE datname='odoo'\"" | grep -q 1 \
  || su postgres -c "psql -qc 'CREATE DATABASE odoo OWNER $DB_USER'"

# The stand-ins (stubs/): the MongoDB one on the port of Config.json's Id 10 entry, and ServiceStandIns for the
# HTTP services and Pulsar on the ports Config.json names; each must print "listening", all stop on exit.
PIDS="" LOGS=$(mktemp -d)
trap 'kill $PIDS 2>/dev/null || true' EXIT
start_standin() { # name, log, command...
  local name=$1 log=$2; shift 2
  rm -f "$log"
  "$@" >"$log" 2>&1 &
  PIDS="$PIDS $!"
  for _ in $(seq 60); do grep -q listening "$log" 2>/dev/null && return; sleep 1; done
  echo "$name did not start:" >&2; cat "$log" >&2; exit 1
}
MONGO_PORT=$(python3 -c "import json; c=json.load(open('RetailCamModulesConfig/Config.json')); print([p['URL'] for p in c['ProjectConfiguration'] if p['Id']==10][0].rsplit(':',1)[1].strip('/'))")
dotnet build stubs/MongoStandIn -nologo -v q >/dev/null
dotnet build stubs/ServiceStandIns -nologo -v q >/dev/null
start_standin MongoStandIn $LOGS/mongostandin.log dotnet stubs/MongoStandIn/bin/Debug/net10.0/MongoStandIn.dll "$MONGO_PORT"
start_standin ServiceStandIns $LOGS/servicestandins.log dotnet stubs/ServiceStandIns/bin/Debug/net10.0/ServiceStandIns.dll "$PWD/RetailCamModulesConfig/Config.json"

export KubernetesEnv=true
dotnet test FensaTix.sln "$@"
