/* Stand-in for a serial port's modem-control lines on a pseudo-terminal. Mono's SerialPort.Open sets DTR/RTS with
   TIOCMGET/TIOCMSET, which Linux pseudo-terminals refuse (ENOTTY); loaded with LD_PRELOAD, this answers those
   requests for a terminal from remembered line states, as a port with a null-modem cable would. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int modem_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == 0)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && arg != 0 && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        int *lines = (int *)arg;
        if (request == TIOCMGET)
        {
            *lines = modem_lines;
        }
        else if (request == TIOCMSET)
        {
            modem_lines = *lines;
        }
        else if (request == TIOCMBIS)
        {
            modem_lines |= *lines;
        }
        else
        {
            modem_lines &= ~*lines;
        }
        result = 0;
    }
    return result;
}
