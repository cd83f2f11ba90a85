#!/bin/sh
# Starts the AR configuration utility from its output folder (build first, see the README), with the simulated
# controller behind the serial port /dev/ttyS8 (stubs/SerialController) for the RS232 link; the USB and bridge links
# are simulated inside the program (stubs/Tub, stubs/PICkitS). Touches are read from AR_TOUCH_FILE, by default
# touches.txt in the folder this script is started from. Arguments go to the program (e.g. salesdemo).
here=$(cd "$(dirname "$0")" && pwd)
serial=$here/../stubs/SerialController/bin/Debug
export AR_TOUCH_FILE="${AR_TOUCH_FILE:-$PWD/touches.txt}"
socat=$(sh "$serial/start-serial.sh" ttyS8)
trap 'kill $socat 2>/dev/null' EXIT
cd "$here/bin/Debug" && LD_PRELOAD="$serial/libptymodem.so" mono ARConfigurationUtility.exe "$@"
