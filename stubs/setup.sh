#!/usr/bin/env bash
# Stand-in set-up for the Jet databases and the registry the programs read: builds the SQLite files
# from stubs/db (MNSS.mdb in run/data, ValspeQ.vul in the home folder run/home, the sample quote
# run/sample.vnx), writes the registry values (DataPath, EDITION, DRAWING) into run/registry, then
# runs the command given, if any, with HOME, MONO_REGISTRY_PATH and MONO_IOMAP set to match.
# A file that already stands is kept, so preferences and edits last between runs; delete run/ to reset.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
run=$root/run
mkdir -p "$run/data" "$run/home" "$run/registry"
make_db() { [ -f "$2" ] || sqlite3 "$2" < "$root/stubs/db/$1"; }
make_db mnss.sql "$run/data/MNSS.mdb"
make_db valspeq.sql "$run/home/ValspeQ.vul"
make_db quote.sql "$run/sample.vnx"
export HOME=$run/home MONO_REGISTRY_PATH=$run/registry MONO_IOMAP=all
if [ ! -d "$run/registry/LocalMachine" ]; then
  csharp -e "var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\DORVOZO\\ValSpeQ\"); \
    k.SetValue(\"EDITION\", \"Professional\"); k.SetValue(\"DRAWING\", \"Yes\"); \
    k.CreateSubKey(\"Paths\").SetValue(\"DataPath\", \"$run/data\");"
fi
[ $# -eq 0 ] || exec "$@"
