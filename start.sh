#!/usr/bin/env bash
# Builds the program and the stand-ins for the TFS 2010 tools (into stubs/bin), points the
# program's VSSConverterAppFolderPath user setting at stubs/bin, keeping the user's other
# settings, and starts the program under Mono. Windows Forms needs an X display (DISPLAY).
set -e
cd "$(dirname "$0")"
for Project in src/VSStoTFS2010Converter stubs/VSSConverter stubs/TFSDeleteProject; do
  dotnet build "$Project" -nologo -v q
done
exe="$PWD/src/VSStoTFS2010Converter/bin/Debug/net48/VSStoTFS2010Converter.exe"

# Mono keeps the user settings of an .exe in a folder named by the SHA-1 of its file:// URL.
python3 - "$exe" "$PWD/stubs/bin/" <<'PY'
import hashlib, os, re, sys
from xml.sax.saxutils import escape
exe, tools = sys.argv[1:]
folder = os.path.expanduser("~/.local/share/VSStoTFS2010Converter/VSStoTFS2010Converter.exe_Url_"
                            + hashlib.sha1(("file://" + exe).encode()).hexdigest())
path = os.path.join(folder, "user.config")
section = "VSStoTFS2010Converter.Properties.Settings"
if os.path.exists(path):
    text = open(path, encoding="utf-8").read()
else:
    os.makedirs(folder, exist_ok=True)
    text = ('<?xml version="1.0" encoding="utf-8"?>\n<configuration>\n  <configSections>\n'
            '    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">\n'
            '      <section name="%s" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />\n'
            '    </sectionGroup>\n  </configSections>\n  <userSettings><%s>\n</%s></userSettings>\n</configuration>' % (section, section, section))
setting = ('<setting name="VSSConverterAppFolderPath" serializeAs="String">\n    <value>%s</value>\n  </setting>'
           % escape(tools))
text, found = re.subn(r'<setting name="VSSConverterAppFolderPath".*?</setting>', lambda m: setting, text, flags=re.S)
if not found:
    text = text.replace("</%s>" % section, "  %s\n</%s>" % (setting, section))
open(path, "w", encoding="utf-8").write(text)
PY

exec mono "$exe"
