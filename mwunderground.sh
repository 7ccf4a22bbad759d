#!/bin/sh
# Builds the program, its stubs and its tests, points api.wunderground.com at this machine,
# starts the weather service replacement and then runs the program ("start") or the tests
# ("test"); the service is stopped when they end. Run as root.
set -e
cd "$(dirname "$0")"
dotnet build Mwunderground.slnx -nologo -v q
grep -q "^127.0.0.1 api.wunderground.com$" /etc/hosts || echo "127.0.0.1 api.wunderground.com" >> /etc/hosts
mono stubs/WeatherService/bin/Debug/net48/WeatherService.exe > /tmp/weatherservice.log 2>&1 &
SERVICE=$!
trap 'kill $SERVICE' EXIT
until curl -s -o /dev/null "http://api.wunderground.com/auto/wui/geo/AlertsXML/index.xml?query=Athens"; do sleep 1; done
# The phone's screen is VGA at 192 dpi, the scale that the forms were laid out for.
printf 'Xft.dpi: 192\n' > /tmp/mwunderground.Xresources
export MONO_IOMAP=all XENVIRONMENT=/tmp/mwunderground.Xresources
case "$1" in
    test) mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Mwunderground.Tests.dll ;;
    *) mono src/bin/Debug/net48/Mwunderground.exe ;;
esac
