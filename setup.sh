#!/usr/bin/env bash
# Installs what the site and its tests need on Debian 12, as root, and lays out jqueryui/ from npm's packages.
set -eu
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y --no-install-recommends mono-mcs mono-fastcgi-server4 libmono-system-web-extensions4.0-cil \
  nginx-light mariadb-server unixodbc odbc-mariadb chromium curl
command -v npm > /dev/null || apt-get install -y nodejs npm
npm ci
mkdir -p jqueryui/css/cupertino
cp node_modules/jquery/jquery.min.js node_modules/jquery-ui-dist/jquery-ui.min.js jqueryui/
cp node_modules/jquery-ui-themes/themes/cupertino/jquery-ui.min.css jqueryui/css/cupertino/jquery-ui-1.10.0.custom.css
cp -r node_modules/jquery-ui-themes/themes/cupertino/images jqueryui/css/cupertino/
