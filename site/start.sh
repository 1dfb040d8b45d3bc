#!/usr/bin/env bash
# Starts the sites on http://127.0.0.1:8080 (/iap, /gz, /sd): the stand-in services (stubs/IamsStandIn),
# fastcgi-mono-server4 with the ASP.NET applications, and nginx in front. Extra vpath:dir pairs given as
# arguments are served as more applications. Ctrl-C or a signal stops all three.
set -e
site=$(cd "$(dirname "$0")" && pwd)
top=$(dirname "$site")
dotnet build "$top/src" -nologo -v q
dotnet build "$top/stubs/IamsStandIn" -nologo -v q
apps=(/iap:"$site/iap" /gz:"$site/gz" /sd:"$site/sd" "$@")
for app in "${apps[@]}"; do mkdir -p "${app#*:}/bin"; cp "$top/src/bin/Debug/net48/GarviNix.SSO.dll" "${app#*:}/bin/"; done
mkdir -p "$site/logs" "$site/tmp"
cd "$site"
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
(cd "$top/stubs/IamsStandIn" && exec dotnet bin/Debug/net10.0/IamsStandIn.dll) &
fastcgi-mono-server4 /applications="$(IFS=,; echo "${apps[*]}")" /socket=tcp:127.0.0.1:9000 &
nginx -p "$site" -c "$site/nginx.conf" -e stderr -g 'daemon off;' &
wait
