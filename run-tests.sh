#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly under Mono (Windows Forms tests under Xvfb).
# Ends with the runner's totals as one line: 'N passed, N failed'.
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build PolicyPatrol.slnx -nologo -v:minimal || exit 1
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
# The tests run with a home folder of their own: Mono keeps the current user's registry and its file
# dialog's last folder there (a dialog last left on Desktop:// takes no typed path).
home=$(mktemp -d); export HOME=$home
passed=0; failed=0; status=0
for dll in build/tests/*.Tests.dll; do
	[ -e "$dll" ] || continue
	log=$(mktemp)
	# A test assembly that has not ended after 20 minutes counts as failed.
	timeout -k 30 1200 xvfb-run -a mono "$runner" "$dll" -noshadow -parallel none 2>&1 | tee "$log"
	[ "${PIPESTATUS[0]}" -eq 0 ] || status=1
	line=$(grep -E '^=== TEST EXECUTION SUMMARY ===' -A 20 "$log" | grep -E 'Total: ' | tail -1)
	t=$(echo "$line" | sed -nE 's/.*Total: ([0-9]+).*/\1/p'); e=$(echo "$line" | sed -nE 's/.*Errors: ([0-9]+).*/\1/p')
	f=$(echo "$line" | sed -nE 's/.*Failed: ([0-9]+).*/\1/p'); s=$(echo "$line" | sed -nE 's/.*Skipped: ([0-9]+).*/\1/p')
	[ -n "$t" ] || { status=1; e=1; t=0; f=0; s=0; }
	passed=$((passed + t - f - s)); failed=$((failed + f + e))
	rm -f "$log"
done
rm -rf "$home"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && exit $status || exit 1
