#!/usr/bin/env bash
# Builds, tests and starts the sample programs under Mono.
#   ./samples.sh test          build everything and run the tests (under Xvfb)
#   ./samples.sh start NNN     build and start the program of part NNN (002, 009, ...)
# The engine settings the programs read from HKLM (DllFolder, License, SamplesFolder) are written into a
# Mono registry under .run/registry, with SamplesFolder pointing at samples/ in this checkout and no licence.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
export MONO_REGISTRY_PATH="$root/.run/registry"
export MONO_IOMAP=all
key="$MONO_REGISTRY_PATH/LocalMachine/software/abbyy/sdk/11/finereader engine/samples"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
<value name="DllFolder" type="string">$root/engine/Bin</value>
<value name="License" type="string"></value>
<value name="SamplesFolder" type="string">$root/samples</value>
</values>
XML

with_display() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi; }

case "${1:-}" in
test)
	dotnet build "$root/Samples.slnx" -c Debug -v q -nologo
	runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net472*' | head -1)"
	log="$root/.run/test.log"
	status=0
	# A modal window that no test closes would block the run: it is ended after half an hour.
	with_display timeout 1800 mono "$runner" "$root/tests/bin/Debug/Tests.dll" -parallel none "${@:2}" 2>&1 | tee "$log" || status=$?
	# The plain closing line: passed and failed counts from the runner's summary.
	grep -E "Tests  Total:" "$log" | tail -1 | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/' |
		awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
	exit $status
	;;
start)
	proj="$(ls "$root"/"$2"_*/*.csproj | head -1)"
	dotnet build "$proj" -c Debug -v q -nologo
	exe="$(dirname "$proj")/bin/Debug/$(basename "$proj" .csproj).exe"
	cd "$(dirname "$exe")"
	with_display mono "$exe"
	;;
*)
	sed -n '2,4p' "$0"
	exit 2
	;;
esac
