#!/usr/bin/env bash
# Starts the application server stand-in (stubs/ZrWebApiServer) when it is not answering on the
# address in bin/Settings.ini, and the FTP stand-in (stubs/FtpServer) on 2121, then the program under Mono: the main program by default, or the
# program named as the first argument (ZrProcess, ZrMachineManage, ZrTrialTaskManage,
# ZrCheckConclusion, ZrCheckFlow, NorleVia). With no display it runs inside xvfb-run.
set -u
cd "$(dirname "$0")/bin" || { echo "Build first: dotnet build Enterprise.sln" >&2; exit 1; }
export MONO_IOMAP=all
app=${1:-ObbeVik}

address=$(sed -n 's/^软件数据库=\(http[^[:space:]]*\).*/\1/p' Settings.ini | head -n 1)
port=${address##*:}
if [ -n "$address" ] && ! curl -s -m 2 "$address/Api/Test/Index" >/dev/null; then
    mono ZrWebApiServer.exe --port "$port" >ZrWebApiServer.log 2>&1 &
    for _ in $(seq 1 60); do
        curl -s -m 2 "$address/Api/Test/Index" >/dev/null && break
        sleep 0.5
    done
fi

# The file server's stand-in on the port that Database/schema_075.sql sets (文件FTP端口).
if ! (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null; then
    mkdir -p FtpRoot
    /usr/bin/python3 ftpd.py 2121 FtpRoot >ftpd.log 2>&1 &
fi

if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono "$app.exe"
else
    exec mono "$app.exe"
fi
