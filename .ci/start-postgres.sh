# Sourced by .ci/run: the company database stand-in. Installs PostgreSQL and its unixODBC driver,
# starts a scratch cluster on 127.0.0.1, creates the test role and database, registers the ODBC
# driver also under the name the code uses on Windows ("SQL Server"), and exports TEST_PG_* and
# TEST_ODBC_CONNSTR. Running it again in the same session reuses the running server.
apt-get install -y -qq -o DPkg::Lock::Timeout=300 postgresql unixodbc odbc-postgresql >/dev/null
export TEST_PG_HOST=127.0.0.1 TEST_PG_PORT=5432 TEST_PG_USER=solrito TEST_PG_PASSWORD=solrito_pw TEST_PG_DATABASE=solrito_test
PG_BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
PG_ROOT=${TMPDIR:-/tmp}/solrito-pg
if ! "$PG_BIN/pg_isready" -q -h "$TEST_PG_HOST" -p "$TEST_PG_PORT"; then
  rm -rf "$PG_ROOT" && mkdir -p "$PG_ROOT" && chown postgres: "$PG_ROOT"
  runuser -u postgres -- "$PG_BIN/initdb" -D "$PG_ROOT/data" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
  runuser -u postgres -- "$PG_BIN/pg_ctl" -D "$PG_ROOT/data" -l "$PG_ROOT/log" -w start \
    -o "-h $TEST_PG_HOST -p $TEST_PG_PORT -k $PG_ROOT" >/dev/null
fi
for _ in $(seq 30); do "$PG_BIN/pg_isready" -q -h "$TEST_PG_HOST" -p "$TEST_PG_PORT" && break; sleep 1; done
# A server already answering (e.g. the Debian cluster that apt-get started) is reached on its own socket.
PG_SOCK=$PG_ROOT; [ -S "$PG_ROOT/.s.PGSQL.$TEST_PG_PORT" ] || PG_SOCK=/var/run/postgresql
pg_sql() { runuser -u postgres -- "$PG_BIN/psql" -h "$PG_SOCK" -p "$TEST_PG_PORT" -U postgres -qtAc "$1"; }
[ "$(pg_sql "SELECT 1 FROM pg_roles WHERE rolname='$TEST_PG_USER'")" = 1 ] ||
  pg_sql "CREATE ROLE $TEST_PG_USER LOGIN CREATEDB PASSWORD '$TEST_PG_PASSWORD'"
[ "$(pg_sql "SELECT 1 FROM pg_database WHERE datname='$TEST_PG_DATABASE'")" = 1 ] ||
  pg_sql "CREATE DATABASE $TEST_PG_DATABASE OWNER $TEST_PG_USER"
ODBC_DRIVER=$(dpkg -L odbc-postgresql | grep '/psqlodbcw\.so$')
if ! odbcinst -q -d -n "SQL Server" >/dev/null 2>&1; then
  printf '[SQL Server]\nDescription=PostgreSQL Unicode driver under the SQL Server name\nDriver=%s\n' "$ODBC_DRIVER" \
    > "$PG_ROOT.odbcinst"
  odbcinst -i -d -f "$PG_ROOT.odbcinst" >/dev/null
fi
export TEST_ODBC_CONNSTR="Driver={SQL Server};Server=$TEST_PG_HOST;Port=$TEST_PG_PORT;Database=$TEST_PG_DATABASE;Uid=$TEST_PG_USER;Pwd=$TEST_PG_PASSWORD;"
