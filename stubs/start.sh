#!/usr/bin/env bash
# Starts the program on a stand-in game folder (made once by stubs/GameFolder) under Mono.
# Usage: stubs/start.sh [game folder]   (default /tmp/skinselect-game)
# The settings file beside the program is written only when the folder is made, so choices saved
# by the last run stay; delete src/bin/Debug/net48/SkinSelect.ini to be asked for the folder.
set -e
cd "$(dirname "$0")/.."
game=${1:-/tmp/skinselect-game}
dotnet build stubs/GameFolder -v q -nologo
bin=src/bin/Debug/net48
if [ ! -d "$game" ]; then
  MONO_IOMAP=all mono stubs/GameFolder/bin/Debug/net48/GameFolder.exe "$game"
  echo "LoLPath=$(cd "$game" && pwd)/" > "$bin/SkinSelect.ini"
fi
MONO_IOMAP=all exec mono "$bin/SkinSelect.exe"
