#!/usr/bin/env bash
# Briderex Librarian stand-in: installs what the assistant needs of the Librarian, which does
# not run here. It makes the catalog <LocalApplicationData>/Briderex/BriderexCE.sdf (SQLite)
# from catalog.sql, and writes the Librarian's install value (HKLM SOFTWARE\Briderex\Briderex
# Librarian, InstallDir) pointing at a folder that holds an empty Briderex.exe and blank icons.
# Usage: install.sh [install-folder]   (default: $HOME/BriderexLibrarian)
set -eu
here=$(cd "$(dirname "$0")" && pwd)
install_dir=$(mkdir -p "${1:-$HOME/BriderexLibrarian}" && cd "${1:-$HOME/BriderexLibrarian}" && pwd)
data_dir="${XDG_DATA_HOME:-$HOME/.local/share}/Briderex"
mkdir -p "$data_dir"
: > "$install_dir/Briderex.exe"
for icon in catalog cdrom dvd image sheet; do
  cp "$here/blank.png" "$install_dir/$icon.png"
done
rm -f "$data_dir/BriderexCE.sdf"
sqlite3 "$data_dir/BriderexCE.sdf" < "$here/catalog.sql"
# The Librarian keeps its icons in its install folder.
sqlite3 "$data_dir/BriderexCE.sdf" "UPDATE Node SET IconFileName = '$install_dir/' || IconFileName WHERE IconFileName <> '';"
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\Briderex\Briderex Librarian\").SetValue(\"InstallDir\", @\"$install_dir\");"
echo "Briderex Librarian stand-in installed in $install_dir; catalog $data_dir/BriderexCE.sdf"
