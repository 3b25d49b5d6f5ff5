#!/usr/bin/env bash
# Stand-in for putting a data disc in a CD drive (these machines have none): builds fakecd.so
# beside this script and, as root, bind-mounts FOLDER (the disc's files) on MOUNTPOINT. Start the
# program with the two variables it prints, and Mono lists MOUNTPOINT as a ready CD drive.
# Usage: mount-disc.sh FOLDER [MOUNTPOINT]     (MOUNTPOINT defaults to /media/cdrom)
#        mount-disc.sh -u [MOUNTPOINT]         (takes the disc out)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
if [ "${1:-}" = "-u" ]; then
    umount "${2:-/media/cdrom}"
    exit 0
fi
folder=$(cd "$1" && pwd)
mnt=${2:-/media/cdrom}
if [ ! -f "$here/fakecd.so" ] || [ "$here/fakecd.c" -nt "$here/fakecd.so" ]; then
    cc -shared -fPIC -O2 -o "$here/fakecd.so" "$here/fakecd.c" -ldl
fi
mkdir -p "$mnt"
mountpoint -q "$mnt" && umount "$mnt"
mount --bind "$folder" "$mnt"
echo "export LD_PRELOAD=$here/fakecd.so TAKECOVERS_CDROM=$mnt"
