#!/usr/bin/env bash
# Builds the program and the tests, runs the tests under Mono in Xvfb and prints "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build -nologo -v q PelraNia.Tests.csproj || exit 1
dotnet build -nologo -v q ../stubs/DeviceStandIn || exit 1
dotnet build -nologo -v q ../stubs/CasterStandIn || exit 1
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 | head -n 1)
export MONO_IOMAP=all
# The program and the device stand-in share a registry of their own (the serial port list).
export MONO_REGISTRY_PATH=$(mktemp -d)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner/xunit.console.exe" bin/Debug/net48/PelraNia.Tests.dll -noshadow -noappdomain -xml bin/results.xml "$@"
python3 - <<'PY'
import xml.etree.ElementTree as ET
r = ET.parse("bin/results.xml").getroot()
passed = sum(int(a.get("passed", 0)) for a in r.iter("assembly"))
failed = sum(int(a.get("failed", 0)) + int(a.get("errors", 0)) for a in r.iter("assembly"))
for t in r.iter("test"):
    if t.get("result") == "Fail":
        print("failed:", t.get("name"))
print(f"{passed} passed, {failed} failed")
raise SystemExit(1 if failed or not passed else 0)
PY
