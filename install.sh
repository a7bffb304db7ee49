#!/usr/bin/env bash
# Installs the Debian packages that the build, the tests and the start need; quiet, and does
# nothing when they are all there.
set -e
packages="mono-complete xvfb xauth xdotool libsqlite3-0 gcc libc6-dev libvlc-dev libvlc5 vlc-plugin-base vlc-plugin-video-output"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends $missing >/dev/null
fi
