#!/usr/bin/env bash
# The one test command: installs what is missing (Debian packages), starts MariaDB, builds everything
# and runs all tests under Mono with an X display.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v mysqld_safe >/dev/null || need+=(mariadb-server)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
bash scripts/db.sh
dotnet build HotelManagement.sln -nologo -v q
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd tests/bin/Debug
# Mono's WinForms under Xvfb now and then dies in native code (SIGSEGV, exit 134) or hangs; such a run is
# not a test result, so it is run once more (a failed test, exit 1, is not retried).
for try in 1 2; do
  rc=0
  timeout 600 xvfb-run -a mono "$runner" Tests.dll -noshadow -parallel none || rc=$?
  case $rc in
    124|134|137|139) echo "test run ended by the runtime (exit $rc); running it again" ;;
    *) exit $rc ;;
  esac
  pkill -f "$top/stubs/" || true; sleep 2  # stand-ins this checkout's tests started
  bash "$top/scripts/db.sh"
done
exit $rc
