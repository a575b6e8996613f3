#!/bin/bash
# Installs the client libraries and builds the web application into src/bin.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
(cd "$root/src" && npm install --no-audit --no-fund --silent)
dotnet build "$root/src/Hopscotch.csproj" -nologo -v q
