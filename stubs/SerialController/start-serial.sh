#!/bin/sh
# Puts the simulated AR1100 behind a serial port: a pseudo-terminal linked as /dev/<name> (default ttyS8), which
# SerialPort.GetPortNames() lists. Prints the pid of socat; kill it to unplug the port. The program opening the port
# runs with LD_PRELOAD=<this folder>/libptymodem.so (see ptymodem.c). Touches: AR_TOUCH_FILE, else ./touches.txt.
name=${1:-ttyS8}
dir=$(cd "$(dirname "$0")" && pwd)
socat pty,link=/dev/$name,raw,echo=0 EXEC:"mono $dir/SerialController.exe" >/dev/null 2>&1 &
echo $!
