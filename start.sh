#!/usr/bin/env bash
# Builds the program and the ERP stand-in, starts the stand-in on 127.0.0.1 and points the
# program's erpAddress setting at it, copies the sample workbooks into Documents/Daily Email
# (HOME/Daily Email under Mono) where they are missing, then starts the program.
set -euo pipefail
cd "$(dirname "$0")"
port=${ERP_PORT:-7048}
dotnet build src/Daily_Email.csproj -nologo -v quiet
dotnet build stubs/erp/ErpStub.csproj -nologo -v quiet
mono stubs/erp/bin/Debug/net48/ErpStub.exe --user navreports --password sample-only --port "$port" &
trap 'kill $!' EXIT
sed -i "/name=\"erpAddress\"/,/<\/value>/ s|<value>.*</value>|<value>http://127.0.0.1:$port</value>|" src/bin/Debug/net48/Daily_Email.exe.config
mkdir -p "$HOME/Daily Email"
cp -n stubs/*.xlsx "$HOME/Daily Email/"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/Daily_Email.exe
else
    xvfb-run -a mono src/bin/Debug/net48/Daily_Email.exe
fi
