#!/bin/sh
# Stands in for the update server: copies this folder to <folder> (default /tmp/updateserver),
# zips each update's files there (the folder under a v_<shell>_<variant> folder, named as its zip
# without ".zip") and serves the copy over plain HTTP on 127.0.0.1:<port> (default 8000) with
# Python's http.server. Usage: sh serve.sh [<port>] [<folder>]
port=${1:-8000}
out=${2:-/tmp/updateserver}
rm -rf "$out" && cp -r "$(dirname "$0")" "$out" || exit 1
for files in "$out"/P_*/V_*/GARDATIX_*/v_*/*/; do
    [ -d "$files" ] || continue
    (cd "$files" && python3 -m zipfile -c "${files%/}.zip" *) || exit 1
done
exec python3 -m http.server --bind 127.0.0.1 "$port" --directory "$out"
