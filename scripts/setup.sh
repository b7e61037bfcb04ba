#!/usr/bin/env bash
# Starts Setup.exe with the stand-ins of the Windows programs it runs (stubs/Setup): lays Setup and
# its Prerequisite folder out in $SETUP_DIR (run/setup by default), prepares the host (the current
# user's regional key and the MSDTC service, as a Windows machine has them), then runs Setup under
# Mono. --without-wizard leaves the Database Installation Wizard out. Needs a display and a build.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
dir=${SETUP_DIR:-$root/run/setup}
rm -rf "$dir"
mkdir -p "$dir/Prerequisite/Databases"
cp "$root"/bin/Setup/* "$dir/"
standin="$root/bin/Setup/SetupStandIn.exe"
cp "$standin" "$dir/Prerequisite/Framework_Setup.msi"
cp "$standin" "$dir/Prerequisite/PayManagement_Setup.msi"
[ "${1:-}" = --without-wizard ] || cp "$standin" "$dir/Prerequisite/DatabaseInstallationWizard.exe"
cp "$root"/Database/*.sql "$dir/Prerequisite/Databases/"
cp "$root/bin/PayManagementBll/PayManagementBll.dll" "$dir/Prerequisite/"
mono "$standin" host
cd "$dir"
MONO_IOMAP=all exec mono Setup.exe
