#!/usr/bin/env bash
# Installs what this machine lacks (as root), builds everything and runs all the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
need=()
for p in mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth gcc; do
	dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
dotnet build Solution.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow | tee /tmp/xunit-summary.$$
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/xunit-summary.$$ |
	while read total errors failed skipped; do echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; done
rm -f /tmp/xunit-summary.$$
exit $rc
