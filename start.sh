#!/bin/bash
# Starts GarvaRo on this machine: bash start.sh [KindNet]
# Installs what is missing, builds, copies the sample settings to run/C (the program's C:\) once, sets [INIT] KindNet,
# starts the SQL Server stand-in (log: run/sqlserver.log) and the suite stand-in, then runs GarvaRo.exe with Mono (under xvfb-run without a display).
set -e
cd "$(dirname "$0")"
# What a new machine lacks is installed as .ci/run does: Mono and a display, the Japanese font and locale,
# python3 (this script, stubs/suite) and xdg-open (Utility.ShellOpen).
missing=""
for p in mono-complete xvfb libgdiplus xauth fonts-droid-fallback xdg-utils locales; do
  dpkg-query -W -f '${Status}' "$p" 2>/dev/null | grep -q "ok installed" || missing="$missing $p"
done
command -v python3 >/dev/null || missing="$missing python3"
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
locale -a | grep -qx 'ja_JP.utf8' || localedef -i ja_JP -c -f UTF-8 ja_JP.UTF-8
dotnet build GarvaRo.sln -nologo -v q
export GARVARO_DRIVE_C="${GARVARO_DRIVE_C:-$PWD/run/C}"
[ -d "$GARVARO_DRIVE_C" ] || { mkdir -p "$(dirname "$GARVARO_DRIVE_C")"; cp -r GarvaRo/Settings "$GARVARO_DRIVE_C"; }
python3 - "$GARVARO_DRIVE_C/front/astaff2/Astaff2.ini" "${1-}" <<'PY'
import re, sys
path, kind = sys.argv[1], sys.argv[2]
text = open(path, encoding='cp932', newline='').read()
open(path, 'w', encoding='cp932', newline='').write(re.sub(r'(?m)^KindNet=[^\r\n]*', lambda m: 'KindNet=' + kind, text))
PY
# The SQL Server stand-in on the port of [DB] Server (both databases), unless one is listening there.
port=$(grep -a '^Server=' "$GARVARO_DRIVE_C/front/astaff2/Astaff2.ini" | sed 's/.*,//; s/\r//')
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  mkdir -p run/data
  dotnet stubs/sqlserver/bin/Debug/net10.0/sqlserver.dll "$port" run/data GarvaRo/Database > run/sqlserver.log 2>&1 &
  until grep -q listening run/sqlserver.log 2>/dev/null; do sleep 0.2; done
fi
# The suite's other programs that the screens hand the user to (stubs/suite), while the program runs.
python3 stubs/suite/suite.py "$GARVARO_DRIVE_C/front/astaff2" > run/suite.out 2>&1 &
trap "kill $! 2>/dev/null" EXIT
exe=GarvaRo/bin/Debug/net48/GarvaRo.exe
# The screens are laid out for Meiryo UI and MS UI Gothic: a compact Japanese font stands in (fonts-droid-fallback),
# drawn a little smaller so that captions fit their buttons.
cat > run/fonts.conf <<'XML'
<?xml version="1.0"?>
<fontconfig>
  <include ignore_missing="yes">/etc/fonts/fonts.conf</include>
  <alias binding="same"><family>Meiryo UI</family><prefer><family>Droid Sans Fallback</family></prefer></alias>
  <alias binding="same"><family>MS UI Gothic</family><prefer><family>Droid Sans Fallback</family></prefer></alias>
  <match target="font"><test name="family"><string>Droid Sans Fallback</string></test>
    <edit name="matrix" mode="assign"><times><name>matrix</name><matrix><double>0.85</double><double>0</double><double>0</double><double>0.85</double></matrix></times></edit></match>
</fontconfig>
XML
export FONTCONFIG_FILE=$PWD/run/fonts.conf
export LANG=ja_JP.UTF-8   # the program expects a Japanese system (dates, weekday names)
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1366x768x24" mono "$exe"; fi
