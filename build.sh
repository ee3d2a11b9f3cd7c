#!/usr/bin/env bash
# Installs the Debian packages and tools LetterMunch needs, builds it and its content, then:
#   ./build.sh        builds only
#   ./build.sh test   runs the tests (in a window under Xvfb)
#   ./build.sh run    starts the game
set -euo pipefail
cd "$(dirname "$0")"

packages="libfreeimage-dev ffmpeg fonts-dejavu-core wamerican libsdl2-2.0-0 libopenal-dev xvfb xauth libgl1-mesa-dri"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    sudo=; [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y $missing
fi

# The content builder runs ffprobe and ffmpeg under these names for the sounds.
dotnet tool restore
mkdir -p .tools
ln -sf "$(command -v ffmpeg)" .tools/mgcb-ffmpeg
ln -sf "$(command -v ffprobe)" .tools/mgcb-ffprobe
export PATH="$PWD/.tools:$PATH"
dotnet build LetterMunch.sln

case "${1:-}" in
    test)
        ALSOFT_DRIVERS=null SDL_AUDIODRIVER=dummy xvfb-run -a -s "-screen 0 1280x720x24" \
            dotnet test LetterMunch.sln --no-build ;;
    run)
        exec LetterMunch/bin/Debug/net10.0/LetterMunch ;;
esac
