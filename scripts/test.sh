#!/bin/bash
# Builds everything and runs the tests under Mono against a fresh PostgreSQL database.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
bash "$root/scripts/build.sh"
bash "$root/scripts/db.sh"
dotnet build "$root/tests/Tests.csproj" -nologo -v q
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 2>/dev/null || ls -d ~/.nuget/packages/xunit.runner.console/*/tools/net4* | tail -1)
cd "$root/tests/bin"
# The runner runs in this folder, in one application domain, so that the test settings are its
# own configuration file (System.Web's configuration reads that one).
cp "$runner"/xunit.* .
cp Tests.dll.config xunit.console.exe.config
set +e
MONO_IOMAP=all mono xunit.console.exe Tests.dll -noshadow -appdomains denied -parallel none "$@" | tee /tmp/hopscotch-tests.log
status=${PIPESTATUS[0]}
# The closing line in the plain form: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/hopscotch-tests.log |
    awk '{print $1-$2-$3-$4 " passed, " $2+$3 " failed, " $4 " skipped"}'
exit $status
