#!/bin/bash
# Does for the system tool what the product's installer does: the registry value HKLM\SOFTWARE\pelvarixECELL\InstallPath
# (in Mono's registry store) names the folder that holds EcellWeb\Web.config. Here that is the tool's output folder:
# its EcellWeb/Web.config is a link to the web site's site/web.config, EcellWeb/update a link to the tool's update folder.
set -e
cd "$(dirname "$0")"
OUT=$PWD/bin/Debug/net48
[ -f "$OUT/EcellDataBack.exe" ] || dotnet build EcellDataBack.csproj -nologo -v q -clp:ErrorsOnly
mkdir -p "$OUT/EcellWeb" "$OUT/DataBack"
ln -sfn "$(cd .. && pwd)/site/web.config" "$OUT/EcellWeb/Web.config"
ln -sfn ../update "$OUT/EcellWeb/update"
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\pelvarixECELL\").SetValue(\"InstallPath\", \"$OUT\");"
echo "InstallPath=$OUT"
