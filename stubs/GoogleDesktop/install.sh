#!/usr/bin/env bash
# Google Desktop stand-in: writes Google Desktop's install value (HKLM SOFTWARE\Google\Google
# Desktop, install_dir) pointing at a folder that holds an empty GoogleDesktop.exe. The
# stand-in service (GoogleDesktopSearch.dll) keeps its index under <folder>/index.
# Usage: install.sh [install-folder]   (default: $HOME/GoogleDesktop)
set -eu
install_dir=$(mkdir -p "${1:-$HOME/GoogleDesktop}" && cd "${1:-$HOME/GoogleDesktop}" && pwd)
: > "$install_dir/GoogleDesktop.exe"
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\Google\Google Desktop\").SetValue(\"install_dir\", @\"$install_dir\");"
echo "Google Desktop stand-in installed in $install_dir; indexed pages go to $install_dir/index/events"
