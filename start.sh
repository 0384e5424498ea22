#!/usr/bin/env bash
# Starts the QuasaRa service stand-in on 127.0.0.1, registers the add-in and opens the Word
# stand-in with it loaded (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build WordSmart.slnx
PORT=${QUASARA_PORT:-8765}
dotnet stubs/QuasaRaService/bin/Debug/net10.0/QuasaRaService.dll --urls http://127.0.0.1:$PORT &
trap "kill $!" EXIT
export QUASARA_SERVICE_URL=http://127.0.0.1:$PORT/SCWebService.asmx
WORD=stubs/WordHost/bin/Debug/net48/WordHost.exe
mono $WORD --register src/bin/Debug/net48/WordSmart.dll
if [ -n "$DISPLAY" ]; then mono $WORD; else xvfb-run -a mono $WORD; fi
