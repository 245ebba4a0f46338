#!/usr/bin/env bash
# Builds the whole solution, starts MariaDB (scripts/db.sh) and runs every test; exits non-zero
# when a build or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build TorsaNia.sln -nologo -clp:NoSummary
dotnet test tests/TorsaNia.UI.Tests/TorsaNia.UI.Tests.csproj --no-build -nologo
bash scripts/db.sh start
# DB_PORT (another MariaDB port, as scripts/db.sh takes it) reaches the server tests' settings.
sed -i "s/Port=[0-9]*;/Port=${DB_PORT:-3306};/" tests/TorsaNia.Web.Tests/bin/Debug/net48/TorsaNia.Web.Tests.dll.config
# -noshadow: the runner loads the assemblies from bin/ (a fresh clone's first run failed loading
# HtmlAgilityPack from Mono's shadow copies).
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/TorsaNia.Web.Tests/bin/Debug/net48/TorsaNia.Web.Tests.dll -noshadow
