#!/usr/bin/env bash
# Starts MariaDB (and loads the schema), fastcgi-mono-server4 and nginx; running it again leaves what runs as it is.
set -eu
cd "$(dirname "$0")"
service mariadb start
mariadb < db/schema.sql
pgrep -f fastcgi-mono-server4 > /dev/null ||
  { nohup fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 > /tmp/emr-mono.log 2>&1 & }
pgrep -f "nginx -p $PWD/" > /dev/null || nginx -p "$PWD/" -c nginx.conf
url=http://127.0.0.1:8080/src/NSSurgeryRescheduleList.aspx
i=0
until curl -sf -o /dev/null "$url"; do ((++i < 60)) || exit 1; sleep 2; done
echo "$url"
