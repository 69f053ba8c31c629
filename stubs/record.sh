#!/bin/bash
# Stand-in for the cameras that record: no camera or recorder exists here, so this writes
# Record/AREA/DEVICE/yyyyMMddHHmmss.gif under the working directory, FRAMES frames of 352x288
# at 25 frames a second, a box moving across them, with ImageMagick's convert.
# Usage: stubs/record.sh AREA DEVICE yyyyMMddHHmmss FRAMES
set -e
mkdir -p "Record/$1/$2"
frames=()
for ((i = 0; i < $4; i++)); do
    x=$((i * 6 % 312))
    y=$((i * 4 % 248))
    frames+=(\( -size 352x288 xc:navy -fill yellow -draw "rectangle $x,$y $((x + 40)),$((y + 40))" \))
done
convert -delay 4 "${frames[@]}" -loop 0 "Record/$1/$2/$3.gif"
