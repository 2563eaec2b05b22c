/*
 * Stand-in for the vendor USB driver CUSBD.DLL (not available here).
 *
 * It exports the Cusbd_* functions that 001_Communication/src/ARC/USB.cs calls
 * through DllImport("CUSBD.DLL") and carries the bytes to a device stand-in
 * over TCP on the loopback instead of USB: what is written to the send pipe
 * (pipe 0) goes to the peer, what the peer answers is read from the receive
 * pipe (pipe 1). The peer is stubs/DB600Simulator (Modbus RTU frames over TCP).
 *
 * There is one device, at index 1. Settings (environment, read at Cusbd_Open):
 *   CUSBD_PORT     TCP port of the device stand-in on 127.0.0.1 (required;
 *                  without it, or if nothing listens there, no device is found)
 *   CUSBD_ADDRESS  USB address the device reports (1..127, default 1)
 *
 * Build: make -C stubs/cusbd OUT=<folder of the executing assembly>
 * (Mono resolves DllImport("CUSBD.DLL") to OUT/CUSBD.DLL or OUT/libCUSBD.DLL.so.)
 */
#define _DEFAULT_SOURCE
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <sys/socket.h>

#define INVALID_HANDLE ((void *)(intptr_t)-1)
#define QUIET_MS 30 /* a reply is complete after this long without bytes */

struct pipe
{
    int open;
};

struct device
{
    int users;  /* Cusbd_Open calls not yet closed */
    int fd;     /* TCP connection, -1 when lost */
    int port;
    int address;
    struct pipe pipes[2]; /* 0 = send, 1 = receive */
};

static struct device dev = { 0, -1, 0, 0, { { 0 }, { 0 } } };

static int setting(const char *name, int def, int min, int max)
{
    const char *s = getenv(name);
    char *end;
    long v;

    if (s == NULL || *s == '\0')
        return def;
    v = strtol(s, &end, 10);
    return (*end != '\0' || v < min || v > max) ? -1 : (int)v;
}

static int connect_device(void)
{
    struct sockaddr_in sa;
    int one = 1;
    int fd;

    if (dev.port <= 0)
        return 0;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return 0;
    memset(&sa, 0, sizeof sa);
    sa.sin_family = AF_INET;
    sa.sin_port = htons((uint16_t)dev.port);
    sa.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(fd, (struct sockaddr *)&sa, sizeof sa) != 0)
    {
        close(fd);
        return 0;
    }
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    dev.fd = fd;
    return 1;
}

static void disconnect_device(void)
{
    if (dev.fd >= 0)
        close(dev.fd);
    dev.fd = -1;
}

/* Is the peer still there? Notices a connection the peer has closed. */
static int connected(void)
{
    struct pollfd p = { dev.fd, POLLIN, 0 };
    char c;

    if (dev.fd < 0)
        return 0;
    if (poll(&p, 1, 0) > 0)
    {
        if ((p.revents & (POLLERR | POLLNVAL))
            || recv(dev.fd, &c, 1, MSG_PEEK | MSG_DONTWAIT) == 0)
        {
            disconnect_device();
            return 0;
        }
    }
    return 1;
}

/* Drops the bytes received and not read yet. */
static void drop_pending(void)
{
    char buf[256];
    ssize_t n;

    if (dev.fd < 0)
        return;
    do
        n = recv(dev.fd, buf, sizeof buf, MSG_DONTWAIT);
    while (n > 0);
    if (n == 0)
        disconnect_device();
}

static int valid_device(void *h)
{
    return h == &dev && dev.users > 0;
}

static struct pipe *valid_pipe(void *h, int num)
{
    struct pipe *p = &dev.pipes[num];

    return (h == p && dev.users > 0 && p->open) ? p : NULL;
}

void *Cusbd_Open(uint32_t index)
{
    if (index != 1)
        return INVALID_HANDLE;
    if (dev.users == 0)
    {
        dev.port = setting("CUSBD_PORT", 0, 1, 65535);
        dev.address = setting("CUSBD_ADDRESS", 1, 1, 127);
        if (dev.address < 0 || !connect_device())
            return INVALID_HANDLE;
    }
    dev.users++;
    return &dev;
}

void Cusbd_Close(void *h)
{
    if (!valid_device(h) || --dev.users > 0)
        return;
    dev.pipes[0].open = dev.pipes[1].open = 0;
    disconnect_device();
}

int Cusbd_Check(void *h)
{
    return (valid_device(h) && connected()) ? 0 : -1;
}

int Cusbd_ResetDevice(void *h)
{
    if (!valid_device(h))
        return 0;
    drop_pending();
    return connected() || connect_device();
}

void *Cusbd_OpenPipe(void *h, uint8_t num)
{
    if (!valid_device(h) || num > 1)
        return INVALID_HANDLE;
    dev.pipes[num].open = 1;
    return &dev.pipes[num];
}

/* Aborting or resetting the receive pipe drops what it holds. */
int Cusbd_AbortPipe(void *h)
{
    if (valid_pipe(h, 1))
        drop_pending();
    return valid_pipe(h, 0) || valid_pipe(h, 1);
}

int Cusbd_ResetPipe(void *h)
{
    return Cusbd_AbortPipe(h);
}

int Cusbd_WriteFile(void *h, const uint8_t *buf, uint32_t size, uint32_t *written, uint32_t timeout)
{
    uint32_t done = 0;

    if (written != NULL)
        *written = 0;
    if (!valid_pipe(h, 0) || dev.fd < 0)
        return 0;
    while (done < size) /* size 0: the zero-length packet that ends a transfer */
    {
        struct pollfd p = { dev.fd, POLLOUT, 0 };
        ssize_t n;

        if (poll(&p, 1, (int)timeout) <= 0)
            return 0;
        n = send(dev.fd, buf + done, size - done, MSG_NOSIGNAL);
        if (n < 0 && errno != EINTR && errno != EAGAIN)
        {
            disconnect_device();
            return 0;
        }
        if (n > 0)
            done += (uint32_t)n;
        if (written != NULL)
            *written = done;
    }
    return 1;
}

/* Waits up to timeout ms for a reply, then reads until QUIET_MS pass without bytes
   or the buffer is full. A timeout is success with 0 bytes read. */
int Cusbd_ReadFile(void *h, uint8_t *buf, uint32_t size, uint32_t *readn, uint32_t timeout)
{
    uint32_t done = 0;
    int wait = (int)timeout;

    if (readn != NULL)
        *readn = 0;
    if (!valid_pipe(h, 1) || dev.fd < 0)
        return 0;
    while (done < size)
    {
        struct pollfd p = { dev.fd, POLLIN, 0 };
        ssize_t n;
        int r = poll(&p, 1, wait);

        if (r < 0 && errno == EINTR)
            continue;
        if (r < 0)
            return 0;
        if (r == 0)
            break;
        n = recv(dev.fd, buf + done, size - done, 0);
        if (n < 0 && (errno == EINTR || errno == EAGAIN))
            continue;
        if (n <= 0)
        {
            disconnect_device();
            if (done == 0)
                return 0;
            break;
        }
        done += (uint32_t)n;
        if (readn != NULL)
            *readn = done;
        wait = QUIET_MS;
    }
    return 1;
}

int Cusbd_VendorRequest(void *h, int dirIn, uint8_t recipient, uint8_t request,
                        uint16_t value, uint16_t index, uint16_t length, uint8_t *data)
{
    (void)recipient;
    (void)value;
    (void)index;
    /* The only request known: 1, device to host, 4 bytes, bytes 2-3 = USB address. */
    if (!valid_device(h) || !dirIn || request != 1 || length < 4 || data == NULL)
        return 0;
    memset(data, 0, length);
    data[2] = (uint8_t)(dev.address & 0xFF);
    data[3] = (uint8_t)(dev.address >> 8);
    return 1;
}
