#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb; ends with 'N passed, N failed'.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
runner=$(cat tests/bin/Debug/runner.path)
results=$(mktemp -d)/results.xml
status=0
# The program's user folders go to a fresh home; openbox is a window manager, so that windows
# can be activated under Xvfb.
home=$(mktemp -d)
HOME=$home XDG_CONFIG_HOME=$home/.config XDG_DATA_HOME=$home/.local/share xvfb-run -a -s "-screen 0 1280x800x24" bash -c 'openbox >/dev/null 2>&1 & sleep 1; exec dbus-run-session -- mono --debug "$@"' _ \
  "$runner" tests/bin/Debug/Tests.dll -noshadow -noappdomain -parallel none -xml "$results" "$@" || status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    total, failed, skipped = int(a.get("total")), int(a.get("failed")) + int(a.get("errors", 0)), int(a.get("skipped"))
    print(f"{total - failed - skipped} passed, {failed} failed, {skipped} skipped")
except Exception as e:
    print(f"0 passed, 1 failed ({e})")
PY
exit $status
