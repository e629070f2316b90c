#!/usr/bin/env bash
# The update server stand-in: builds the stand-in CMS_Updater.exe here, then serves this folder by
# FTP (Debian's python3-pyftpdlib) on 127.0.0.1:<port> to the user and password that Update CMS sends.
set -eu
cd "$(dirname "$0")"
mcs -nologo -out:CMS_Updater.exe CMS_Updater.cs
exec /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$1" -d . -u FTP_USERNAME -P FTP_PASSWORD
