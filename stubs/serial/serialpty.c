/*
 * シリアル回線のモデム制御線 (DTR/RTS/CTS/DSR/CD) の代わりとなるスタブです。
 * Stands in for the modem-control lines of a serial line, so that a pty (e.g. a socat pty pair) can stand in for
 * a serial port. Mono's SerialPort.Open sets DTR/RTS with ioctl TIOCMBIS/TIOCMBIC/TIOCMGET (TIOCMSET); a pty rejects
 * them with ENOTTY ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD, this library intercepts ioctl: for
 * these modem-control requests on a pty, or when the real ioctl fails with ENOTTY for them, it returns success
 * (TIOCMGET reports DTR|RTS|CTS|DSR|CD set). Every other request goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

/* 実の ioctl */
static ioctl_fn real_ioctl(void)
{
    static ioctl_fn real;
    if (real == NULL)
    {
        real = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    }
    return real;
}

/* モデム制御線の要求かどうか */
static int is_modem_request(unsigned long request)
{
    return request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
}

/* fd が pty (/dev/pts/N: major 136..143、または /dev/ptmx: 5,2) かどうか */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
    {
        return 0;
    }
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

/* モデム制御線の要求に成功を返す。TIOCMGET は DTR|RTS|CTS|DSR|CD を ON として返す。 */
static int fake_modem_request(unsigned long request, void *arg)
{
    if (request == TIOCMGET && arg != NULL)
    {
        *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    }
    return 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (is_modem_request(request) && is_pty(fd))
    {
        return fake_modem_request(request, arg);
    }

    int saved = errno;
    int result = real_ioctl()(fd, request, arg);
    if (result < 0 && errno == ENOTTY && is_modem_request(request))
    {
        errno = saved;
        return fake_modem_request(request, arg);
    }
    return result;
}
