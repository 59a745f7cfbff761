#!/bin/bash
# ./run.sh start: builds and starts the program with the stand-in search service (needs a DISPLAY).
# ./run.sh test:  builds and runs the tests under Xvfb.
# Both install the Debian packages they need when missing.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-devel mono-xbuild libmono-i18n-cjk4.0-cil libmono-system-windows-forms4.0-cil
 libmono-system-web-services4.0-cil xvfb nunit-console libnunit-cil-dev fonts-ipafont-gothic"
MISSING=$(for p in $PACKAGES; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$MISSING" ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $MISSING >/dev/null
fi
xbuild /nologo /v:quiet AmazonSearch.sln
export MONO_IOMAP=all
mono bin/AmazonSearchService.exe 8731 &
trap "kill $!" EXIT
for i in $(seq 50); do (echo > /dev/tcp/localhost/8731) 2>/dev/null && break; sleep 0.2; done
case "$1" in
	start) mono bin/AmazonSearch.exe ;;
	test) xvfb-run -a -s "-screen 0 1600x1000x24" mono bin/AmazonSearch.Tests.exe ;;
	*) echo "usage: $0 start|test"; exit 2 ;;
esac
