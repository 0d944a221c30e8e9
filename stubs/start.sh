#!/bin/bash
# Starts DalriZo DEMO here: builds it, starts the stand-ins (the outside servers on 127.0.0.1:8099
# and the receipt printer), points the program's URL settings at them and runs it under Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build -v q DalriZo.csproj
bash stubs/printer.sh
mkdir -p run
# No sound card here: an ALSA null device lets the What's New sound end under Mono.
printf 'pcm.!default { type null }\n' > run/alsa-null.conf
export ALSA_CONFIG_PATH="$PWD/run/alsa-null.conf"
python3 stubs/outside_servers.py --port 8099 --sms-log run/sms_messages.jsonl \
    --tracking-log run/installations.jsonl --stk-wait 0 &
trap 'kill $!' EXIT
out=bin/Debug/net48
sed -i -e 's#https://pos-licensing.example/#http://127.0.0.1:8099/#' \
    -e 's#https://api.safaricom.co.ke/#http://127.0.0.1:8099/#' $out/DalriZo.exe.config
xvfb-run -a -s "-screen 0 1366x768x24" mono $out/DalriZo.exe
