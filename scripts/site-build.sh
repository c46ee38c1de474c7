#!/bin/bash
# Builds the web site's code into site/bin (the projects of 001-004, the Telerik and AjaxPro stand-ins, their references).
set -e
cd "$(dirname "$0")/.."
for p in ECellWeb/ECellWeb.csproj ECellWeb.SysManage/ECellWeb.SysManage.csproj; do
  [ -f "$p" ] && dotnet build "$p" -nologo -v q -clp:ErrorsOnly
done
