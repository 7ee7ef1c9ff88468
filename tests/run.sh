#!/usr/bin/env bash
# Runs the built exe as a user would, against the stand-in OTA server. Under X: xvfb-run -a tests/run.sh
set -u
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q -o "$PWD/src/bin/test" || exit 1
python3 stubs/ota_server.py 18080 2>/dev/null & stub=$!
trap 'kill $stub' EXIT
sleep 1
passed=0 failed=0

# run PORT: in a new folder $dir, with settings at PORT (none if empty), pressing Return at its boxes
run() {
    dir=$(mktemp -d)
    [ -n "$1" ] && sed "s/8080/$1/" src/IfcSettings.xml > "$dir/IfcSettings.xml"
    (cd "$dir" && exec mono "$OLDPWD/src/bin/test/IfcRooms.exe") & local pid=$!
    for _ in $(seq 30); do
        sleep 1
        kill -0 $pid 2>/dev/null || break
        xdotool key Return
    done
    kill $pid 2>/dev/null
    wait $pid; rc=$?
}

check() {
    if eval "$2"; then passed=$((passed + 1)); echo "ok: $1"
    else failed=$((failed + 1)); echo "FAILED: $1 (exit $rc)"; cat "$dir/IfcRooms.log"; fi
}

run 18080
check "fetch saves the rooms" '[ $rc = 0 ] && grep -q Doppelzimmer "$dir/IfcRoomsInfo.info" && grep -q Einzelzimmer "$dir/IfcRoomsInfo.info"'
run ""
check "missing settings are logged" '[ $rc = 1 ] && grep -q "ist nicht vorhanden" "$dir/IfcRooms.log"'
run 18089
check "failed fetch is logged" '[ $rc = 1 ] && [ ! -e "$dir/IfcRoomsInfo.info" ] && grep -q WebException "$dir/IfcRooms.log"'

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
