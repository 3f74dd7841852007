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
# Odoo's own tables, which OdooContext maps and EnsureCreated cannot build: created as $DB_USER when missing.
PGPASSWORD=$DB_PASS PGOPTIONS='-c client_min_messages=warning' \
  psql -qX -v ON_ERROR_STOP=1 -h 127.0.0.1 -U $DB_USER -d odoo -f 002_FensaTixDatabase/src/OdooSchema.sql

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
# Real servers (no stand-in code): OpenSSH's sshd on 127.0.0.1:2222, the SCP/SFTP target of AirflowUtility, with its
# own config, host key and client key in a temporary folder whose airflow/dag/ is also the Airflow stand-in's DAG
# folder (the tests find the key and that folder in AIRFLOW_SCP_KEY and AIRFLOW__CORE__DAGS_FOLDER); moto_server
# (S3) on 127.0.0.1:5000; Node-RED 4.1.18 on 127.0.0.1:1880, installed into $NODE_RED_DIR when missing.
[ -x /usr/sbin/sshd ] || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq openssh-server >/dev/null; }
NODE_RED_DIR=/opt/node-red-4.1.18
[ -f $NODE_RED_DIR/node_modules/node-red/red.js ] \
  || npm install --prefix $NODE_RED_DIR --no-audit --no-fund --loglevel=error node-red@4.1.18 >/dev/null
start_server() { # name, port, log, command...: ready when its port takes connections
  local name=$1 port=$2 log=$3; shift 3
  "$@" >"$log" 2>&1 &
  PIDS="$PIDS $!"
  for _ in $(seq 60); do (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null && return; sleep 1; done
  echo "$name did not start:" >&2; cat "$log" >&2; exit 1
}
SSHD=$LOGS/sshd; mkdir -p $SSHD/airflow/dag $SSHD/airflow/parser /run/sshd
ssh-keygen -q -t ed25519 -N "" -f $SSHD/host_key && ssh-keygen -q -t ed25519 -N "" -f $SSHD/client_key
cp $SSHD/client_key.pub $SSHD/authorized_keys
printf '%s\n' "ListenAddress 127.0.0.1" "Port 2222" "HostKey $SSHD/host_key" "PidFile $SSHD/sshd.pid" \
  "AuthorizedKeysFile $SSHD/authorized_keys" "PasswordAuthentication no" "KbdInteractiveAuthentication no" \
  "PermitRootLogin prohibit-password" "UsePAM no" "StrictModes no" "Subsystem sftp /usr/lib/openssh/sftp-server" \
  >$SSHD/sshd_config
export AIRFLOW_SCP_KEY=$SSHD/client_key AIRFLOW__CORE__DAGS_FOLDER=$SSHD/airflow/dag/
start_server sshd 2222 $LOGS/sshd.log /usr/sbin/sshd -D -e -f $SSHD/sshd_config
start_server moto_server 5000 $LOGS/moto.log moto_server -H 127.0.0.1 -p 5000
start_server Node-RED 1880 $LOGS/node-red.log node $NODE_RED_DIR/node_modules/node-red/red.js -u $LOGS/node-red -p 1880 -D uiHost=127.0.0.1
start_standin ServiceStandIns $LOGS/servicestandins.log dotnet stubs/ServiceStandIns/bin/Debug/net10.0/ServiceStandIns.dll "$PWD/RetailCamModulesConfig/Config.json" 8030 8080
# The PrestoClient package takes its default user name from USERNAME or USER and fails when neither is set.
export USER="${USER:-$(id -un)}"

export KubernetesEnv=true
dotnet test FensaTix.sln "$@"
