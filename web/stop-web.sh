#!/usr/bin/env bash
# Stops the xsp4 host that web/start-web.sh started (and only that one).
exec "$(dirname "$0")/start-web.sh" stop
