#!/usr/bin/env bash
# Puts on a clean Debian machine what the build, the program and its tests need.
set -euo pipefail
pkgs=(mono-complete gtk-sharp3 librsvg2-common xvfb xdotool openbox xdg-utils libsqlite3-0 mariadb-server dbus adwaita-icon-theme openconnect openvpn openfortivpn wireguard-tools iputils-ping freerdp2-x11 xtightvncviewer openssh-client xterm nodejs openssl)
missing=()
for p in "${pkgs[@]}"; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends "${missing[@]}" >/dev/null
fi
