#!/usr/bin/env bash
# RenroNo: ./run.sh start | stop | test
#   start  builds, starts PostgreSQL, makes the database from src/App_Data/schema.sql, starts
#          fastcgi-mono-server4 and nginx on 127.0.0.1:$PORT (8080) and prints the address.
#   stop   stops what start started.
#   test   builds, starts the site on the tests' own database (renrono_test, made anew) and
#          port 8091, runs the tests and stops it again.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
RUN=$ROOT/.run/$PORT

# The role and database are the ones that Web.config's connection string names.
CONNECTION=$(sed -n 's/.*connectionString="\([^"]*\)".*/\1/p' src/Web.config)
setting() { tr ';' '\n' <<<"$CONNECTION" | sed -n "s/^$1=//p"; }
DB_USER=$(setting Username)
DB_PASSWORD=$(setting Password)
export RENRONO_DB=${RENRONO_DB:-$(setting Database)}

as_postgres() { su postgres -c "cd / && $1"; }

database() {
    if ! pg_ctlcluster 15 main status >/dev/null 2>&1; then
        pg_ctlcluster 15 main start
    fi
    as_postgres "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = '$DB_USER'\"" | grep -q 1 ||
        as_postgres "psql -qc \"CREATE ROLE $DB_USER LOGIN PASSWORD '$DB_PASSWORD'\""
    if [ -n "${FRESH:-}" ]; then
        as_postgres "dropdb --if-exists --force $RENRONO_DB"
    fi
    as_postgres "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$RENRONO_DB'\"" | grep -q 1 ||
        as_postgres "createdb -O $DB_USER $RENRONO_DB"
    PGPASSWORD=$DB_PASSWORD PGOPTIONS="-c client_min_messages=warning" psql -h 127.0.0.1 -U "$DB_USER" -d "$RENRONO_DB" -q -v ON_ERROR_STOP=1 \
        -f src/App_Data/schema.sql
}

start() {
    dotnet build src/RenroNo.csproj -nologo -v quiet -clp:ErrorsOnly
    database
    stop >/dev/null
    mkdir -p "$RUN"
    fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:$((PORT + 1000)) \
        >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    sed -e "s|@RUN@|$RUN|g" -e "s|@SRC@|$ROOT/src|g" -e "s|@PORT@|$PORT|g" \
        -e "s|@FASTCGI_PORT@|$((PORT + 1000))|g" conf/nginx.conf >"$RUN/nginx.conf"
    nginx -c "$RUN/nginx.conf"
    # The first request compiles the pages.
    for _ in $(seq 120); do
        if curl -sf -o /dev/null "http://127.0.0.1:$PORT/Admin/AdminDashboard.aspx"; then
            echo "RenroNo is running at http://127.0.0.1:$PORT/ (database $RENRONO_DB)"
            return 0
        fi
        sleep 1
    done
    echo "The site did not answer; see $RUN/fastcgi.log" >&2
    return 1
}

stop() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
    echo "RenroNo on port $PORT stopped"
}

run_tests() {
    export PORT=8091 RENRONO_DB=renrono_test
    local status=0 FRESH=1
    RUN=$ROOT/.run/$PORT
    trap stop EXIT
    start
    RENRONO_URL="http://127.0.0.1:$PORT/" RENRONO_SITE="$ROOT/src" \
        RENRONO_TEST_DB="Host=127.0.0.1;Database=$RENRONO_DB;Username=$DB_USER;Password=$DB_PASSWORD" \
        dotnet test tests/RenroNo.Tests/RenroNo.Tests.csproj -nologo | tee "$RUN/test.log" || status=$?
    sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$RUN/test.log"
    return "$status"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    test) run_tests ;;
    *) echo "usage: ./run.sh start | stop | test" >&2; exit 2 ;;
esac
