#!/bin/bash
# Installs what the build and the tests need (Mono, Xvfb, a PDF printer), builds, runs the tests under Mono in a virtual
# display and ends with the line "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v cupsd >/dev/null; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth libgdiplus \
        cups printer-driver-cups-pdf >/dev/null
fi
# Printing under Mono needs an installed printer: a PDF printer whose pages land in ~/PDF.
pgrep -x cupsd >/dev/null || { cupsd; sleep 2; }
lpstat -d 2>/dev/null | grep -q PDF || { lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd; lpadmin -d PDF; } 2>/dev/null
dotnet build tests/Tests.csproj -nologo -v q || exit 1
cd tests/bin/Debug/net48
export MONO_IOMAP=all
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe Tests.dll -noshadow | tee xunit.out
status=$?
summary=$(grep -a "Tests  Total:" xunit.out | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((${total:-0} - ${failed:-0} - ${errors:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
exit $status
