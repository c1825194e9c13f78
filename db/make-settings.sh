#!/usr/bin/env bash
# Makes Province.Game.Database.xml, the program's database settings, in the given folder (default:
# out/, beside the program), pointing at the MariaDB of db/start-db.sh, with the program's own code
# (db/make-settings.cs run by the Mono C# shell `csharp` against Province.Game.dll). Leaves an
# existing file alone unless --force is given.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
force=0
if [ "${1:-}" = "--force" ]; then force=1; shift; fi
mkdir -p "${1:-$here/../out}"
dir=$(cd "${1:-$here/../out}" && pwd)
: "${PROVINCE_DB_HOST:=127.0.0.1}"
: "${PROVINCE_DB_PORT:=3407}"
: "${PROVINCE_DB_NAME:=province_game}"
: "${PROVINCE_DB_USER:=province}"
: "${PROVINCE_DB_PASSWORD:=province}"
: "${PROVINCE_WEB_PORT:=8407}"
if [ -f "$dir/Province.Game.Database.xml" ] && [ $force -eq 0 ]; then
  echo "$dir/Province.Game.Database.xml exists (--force writes it again)"; exit 0
fi
lib="$dir"
[ -f "$lib/Province.Game.dll" ] || lib="$here/../out"
if [ ! -f "$lib/Province.Game.dll" ]; then
  echo "Province.Game.dll is missing: build first (dotnet build Province.Game.slnx)" >&2; exit 1
fi
if ! command -v csharp >/dev/null; then
  echo "the Mono C# shell is not installed (apt-get install mono-csharp-shell)" >&2; exit 1
fi
export PROVINCE_SETTINGS_DIR="$dir" PROVINCE_DB_HOST PROVINCE_DB_PORT PROVINCE_DB_NAME PROVINCE_DB_USER PROVINCE_DB_PASSWORD PROVINCE_WEB_PORT
MONO_PATH="$lib" csharp -r:"$lib/Province.Game.dll" "$here/make-settings.cs"
