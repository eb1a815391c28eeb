#!/usr/bin/env bash
# Builds every part and runs the xunit tests under Mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Pavement.slnx -nologo -v q
export MONO_IOMAP=all MONO_HELP_VIEWER=true
# The run is judged by the runner's summary; the time limit ends a run that hangs (Mono has been seen, rarely,
# to keep spinning after the last test while it unloads the test domain).
timeout -k 10 900 xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono tests/bin/runner/xunit.console.exe tests/bin/Tests.dll -parallel none -noshadow "$@" | tee tests/bin/last-run.txt || true
summary=$(grep -E "Total: [0-9]+" tests/bin/last-run.txt | tail -1)
[ -n "$summary" ] || { echo "Tests: no summary from the runner"; exit 1; }
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
echo "Tests: $((total - failed - errors - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
