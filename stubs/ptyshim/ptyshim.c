/*
 * ptyshim: stands in for the modem-control lines of real serial hardware, so that Mono's
 * System.IO.Ports.SerialPort can open a Linux pseudo-terminal (e.g. one end of a
 * `socat -d -d pty,raw,echo=0 pty,raw,echo=0` pair) in place of a serial port.
 *
 * Mono's SerialPort open/config sets DTR/RTS and reads the modem lines with ioctls that a pty
 * refuses with ENOTTY, and Open() then throws "IOException: Inappropriate ioctl for device".
 * Loaded with LD_PRELOAD=/path/libptyshim.so, this wraps ioctl(): the real call is always made
 * first; only when it fails with ENOTTY or EINVAL on a pty, for one of these requests, is success
 * returned instead:
 *   TIOCMGET                      answers DTR|RTS|CTS|DSR|CD set (a line with a device on it)
 *   TIOCMSET, TIOCMBIS, TIOCMBIC  set/clear modem lines (Open, DtrEnable, RtsEnable); ignored
 *   TIOCGSERIAL, TIOCSSERIAL      non-standard baud rates such as 74880 (custom divisor): the get
 *                                 answers a zeroed serial_struct with baud_base 115200, the set
 *                                 is ignored
 * (Found with strace on Mono 6.8: Open() uses TIOCMGET/TIOCMSET, plus TIOCGSERIAL/TIOCSSERIAL at a
 * non-standard rate; termios, flush, break (TCSBRK), FIONREAD and TIOCOUTQ work on a pty as is.)
 * Every other request, and every fd that is not a pty, passes through unchanged.
 *
 * Build: gcc -shared -fPIC -O2 -o libptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <linux/serial.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

/* Linux pty devices: slaves /dev/pts/N (majors 136-143), master /dev/ptmx (5,2). */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode)) { return 0; }
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl) { real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl"); }
    int result = real_ioctl(fd, request, arg);
    if (result != -1 || (errno != ENOTTY && errno != EINVAL)) { return result; }

    int saved = errno;
    switch (request)
    {
    case TIOCMGET:
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
    case TIOCGSERIAL:
    case TIOCSSERIAL:
        break;
    default:
        return result;
    }
    if (!is_pty(fd)) { errno = saved; return result; }

    if (request == TIOCMGET && arg)
    {
        *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    }
    else if (request == TIOCGSERIAL && arg)
    {
        struct serial_struct *ser = (struct serial_struct *)arg;
        memset(ser, 0, sizeof *ser);
        ser->baud_base = 115200;
    }
    errno = saved;
    return 0;
}
