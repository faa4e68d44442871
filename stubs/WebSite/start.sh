#!/bin/sh
# Stands in for the author's web service (www.book-portal.example, www.novel-site.example) and the
# novel sites (www.novel-a.example, www.novel-b.example, www.mingyuege.com, xiaoshuo.360.cn,
# 123.sogou.com): builds
# the stand-in when its sources are newer than the build, adds each host it serves to /etc/hosts
# as 127.0.0.1 when missing, and serves on 127.0.0.1, port 80 unless a port is given.
# usage: stubs/WebSite/start.sh [PORT]
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-80}
exe="$here/bin/Debug/net48/WebSite.exe"
if [ ! -f "$exe" ] || [ -n "$(find "$here/src" "$here/WebSite.csproj" -newer "$exe" -print -quit)" ]; then
    dotnet build "$here/WebSite.csproj" -nologo -v q
fi
for host in $(mono "$exe" --hosts); do
    if ! grep -Eq "^[[:space:]]*127\.0\.0\.1[[:space:]]([^#]*[[:space:]])?$host([[:space:]]|#|\$)" /etc/hosts; then
        if [ ! -w /etc/hosts ]; then
            echo "start.sh: cannot add $host to /etc/hosts (run as root)" >&2
            exit 1
        fi
        if [ -n "$(tail -c 1 /etc/hosts)" ]; then echo >> /etc/hosts; fi
        echo "127.0.0.1 $host" >> /etc/hosts
    fi
done
exec mono "$exe" --port "$port" --data "$here/Data" --state "$here/State"
