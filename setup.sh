#!/usr/bin/env bash
# Installs, with apt-get, what building and running Punch THAT Face need on a new Debian machine (x64 or arm64).
set -e
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
export DEBIAN_FRONTEND=noninteractive
$SUDO apt-get update -q
$SUDO apt-get install -y -q --no-install-recommends libsdl2-2.0-0 libopenal-dev xvfb xauth libgl1-mesa-dri \
    ffmpeg libfreeimage-dev fonts-dejavu-core fontconfig imagemagick
# mgcb looks for ffmpeg and ffprobe under these names
$SUDO ln -sf "$(command -v ffmpeg)" /usr/local/bin/mgcb-ffmpeg
$SUDO ln -sf "$(command -v ffprobe)" /usr/local/bin/mgcb-ffprobe
