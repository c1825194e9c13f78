#!/usr/bin/env bash
# Starts the host of the CustomWebServer web service (026) on 127.0.0.1 on its own port, with this
# folder as its site: CustomWebServer.asmx, web.config, and Config.xml, the service's own settings
# (read by GlobalDatabase.LoadFromConfig from the site folder), pointing at db/start-db.sh's
# MariaDB. bin/ is filled here from the build output (out/). Running it again does no harm;
# `web/start-web.sh stop` (or web/stop-web.sh) stops it. Global.asax registers the handlers that
# the service's Execute runs, as the program's start does.
# Debian's xsp4 (mono-xsp4 4.2) does not start on Mono 6.8 (its XSPWebSource needs TLS types that
# Mono.Security no longer has), so the site runs on fastcgi-mono-server4 of the same xsp sources
# (mono-fastcgi-server4), behind nginx, both from Debian's packages.
# The program reaches it as a remote connection (Tools > 本地连接配置 > 远程, RemoteConnectionEditorForm):
# 通讯协议 http, 服务器地址 127.0.0.1:8407, 服务程序名 CustomWebServer.asmx, as db/make-settings.sh
# writes them into the program's settings.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
: "${PROVINCE_WEB_DIR:=/tmp/province-game-web}"
: "${PROVINCE_WEB_PORT:=8407}"
: "${PROVINCE_WEB_FCGI_PORT:=8408}"
: "${PROVINCE_WEB_BUILD:=$here/../out}"
url="http://127.0.0.1:$PROVINCE_WEB_PORT/CustomWebServer.asmx"

stop() {
  # nginx removes its own pid file when it ends; both are waited for, so the ports are free again.
  local pids=""
  for p in nginx.pid fastcgi.pid; do
    [ -f "$PROVINCE_WEB_DIR/$p" ] && pids="$pids $(cat "$PROVINCE_WEB_DIR/$p")"
  done
  rm -f "$PROVINCE_WEB_DIR/fastcgi.pid"
  [ -n "$pids" ] || return 0
  kill $pids 2>/dev/null || true
  for _ in $(seq 1 20); do
    local alive=0
    for p in $pids; do kill -0 "$p" 2>/dev/null && alive=1; done
    [ $alive = 1 ] || break
    sleep 0.25
  done
  return 0
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi
if curl -sf -o /dev/null "$url?wsdl"; then
  echo "CustomWebServer already answers at $url"; exit 0
fi
for c in fastcgi-mono-server4 nginx; do
  command -v "$c" >/dev/null || [ -x "/usr/sbin/$c" ] ||
    { echo "$c is not installed (apt-get install mono-fastcgi-server4 nginx)" >&2; exit 1; }
done
[ -f "$PROVINCE_WEB_BUILD/Province.Game.dll" ] ||
  { echo "no Province.Game.dll in $PROVINCE_WEB_BUILD (build first)" >&2; exit 1; }
stop
mkdir -p "$PROVINCE_WEB_DIR" "$here/bin"
# The library and the assemblies it loads; the test runner's assemblies stay out.
for f in "$PROVINCE_WEB_BUILD"/*.dll; do
  case "$(basename "$f")" in
    xunit*|Microsoft.TestPlatform.*|Microsoft.VisualStudio.*|*.Tests.dll) ;;
    *) cp -p "$f" "$here/bin/" ;;
  esac
done
nohup fastcgi-mono-server4 /applications=/:"$here" /socket=tcp:127.0.0.1:"$PROVINCE_WEB_FCGI_PORT" \
  </dev/null >"$PROVINCE_WEB_DIR/fastcgi.log" 2>&1 &
echo $! > "$PROVINCE_WEB_DIR/fastcgi.pid"
cat > "$PROVINCE_WEB_DIR/nginx.conf" <<CONF
worker_processes 1;
pid $PROVINCE_WEB_DIR/nginx.pid;
error_log $PROVINCE_WEB_DIR/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_max_body_size 64m;
  client_body_buffer_size 1m;
  fastcgi_max_temp_file_size 0;
  server {
    listen 127.0.0.1:$PROVINCE_WEB_PORT;
    root $here;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$PROVINCE_WEB_FCGI_PORT;
    }
  }
}
CONF
PATH="$PATH:/usr/sbin" nginx -p "$PROVINCE_WEB_DIR" -c "$PROVINCE_WEB_DIR/nginx.conf" \
  -e "$PROVINCE_WEB_DIR/nginx-error.log"
for _ in $(seq 1 120); do
  curl -sf -o /dev/null "$url?wsdl" && break
  sleep 0.5
done
curl -sf -o /dev/null "$url?wsdl" ||
  { echo "no answer at $url; see $PROVINCE_WEB_DIR/fastcgi.log" >&2; exit 1; }
echo "CustomWebServer at $url"
