/*
 * Stand-in for GzG3DConnect.dll, the native link between ObdeNix and its outside controller
 * ("G3D"), which can't be had here. It carries the text messages over a TCP connection to this
 * machine: GZG3D_ConnectG3D connects to "localhost" on the port named by the environment
 * variable GZG3D_PORT, where the controller listens. Each message travels as one line ended by
 * "\n" (a "\r" before it is dropped).
 */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>

typedef struct
{
    int fd;
    size_t length;
    char buffer[4096];
} GzG3DInstance;

void *GZG3D_CreateInstance(void)
{
    GzG3DInstance *instance = calloc(1, sizeof(GzG3DInstance));
    if (instance != NULL)
    {
        instance->fd = -1;
    }
    return instance;
}

void GZG3D_DeleteInstance(void *handle)
{
    GzG3DInstance *instance = handle;
    if (instance != NULL && instance->fd >= 0)
    {
        close(instance->fd);
    }
    free(instance);
}

int GZG3D_ConnectG3D(void *handle)
{
    GzG3DInstance *instance = handle;
    const char *port = getenv("GZG3D_PORT");
    struct addrinfo hints, *addresses, *address;

    if (instance == NULL || instance->fd >= 0 || port == NULL || *port == '\0')
    {
        return 0;
    }
    memset(&hints, 0, sizeof(hints));
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo("localhost", port, &hints, &addresses) != 0)
    {
        return 0;
    }
    for (address = addresses; address != NULL && instance->fd < 0; address = address->ai_next)
    {
        int fd = socket(address->ai_family, address->ai_socktype, address->ai_protocol);
        if (fd < 0)
        {
            continue;
        }
        if (connect(fd, address->ai_addr, address->ai_addrlen) == 0)
        {
            instance->fd = fd;
        }
        else
        {
            close(fd);
        }
    }
    freeaddrinfo(addresses);
    instance->length = 0;
    return instance->fd >= 0;
}

int GZG3D_DisConnect(void *handle)
{
    GzG3DInstance *instance = handle;
    if (instance == NULL || instance->fd < 0)
    {
        return 0;
    }
    close(instance->fd);
    instance->fd = -1;
    instance->length = 0;
    return 1;
}

static int SendAll(int fd, const char *data, size_t size)
{
    while (size > 0)
    {
        /* MSG_NOSIGNAL: a controller that has gone away fails the send instead of killing the
           process with SIGPIPE. */
        ssize_t sent = send(fd, data, size, MSG_NOSIGNAL);
        if (sent <= 0)
        {
            return 0;
        }
        data += sent;
        size -= (size_t)sent;
    }
    return 1;
}

/* A size of 0 means the whole NUL-terminated string. */
int GZG3D_SendData(void *handle, const char *data, size_t size)
{
    GzG3DInstance *instance = handle;
    if (instance == NULL || instance->fd < 0 || data == NULL)
    {
        return 0;
    }
    if (size == 0)
    {
        size = strlen(data);
    }
    return SendAll(instance->fd, data, size) && SendAll(instance->fd, "\n", 1);
}

/*
 * Blocks until a whole message has arrived and copies it, NUL-terminated, into data. Returns its
 * length (0 for an empty line), or -1 once the connection is closed or the receive cancelled. A
 * size of 0 means the 1024 characters ObdeNix's receive buffer starts with; longer messages are
 * cut to fit.
 */
int GZG3D_RecvData(void *handle, char *data, size_t size)
{
    GzG3DInstance *instance = handle;
    if (instance == NULL || instance->fd < 0 || data == NULL)
    {
        return -1;
    }
    if (size == 0)
    {
        size = 1024;
    }
    for (;;)
    {
        char *end = memchr(instance->buffer, '\n', instance->length);
        if (end != NULL || instance->length == sizeof(instance->buffer))
        {
            size_t line = end != NULL ? (size_t)(end - instance->buffer) : instance->length;
            size_t used = end != NULL ? line + 1 : line;
            size_t copied;
            if (line > 0 && instance->buffer[line - 1] == '\r')
            {
                line--;
            }
            copied = line < size - 1 ? line : size - 1;
            memcpy(data, instance->buffer, copied);
            data[copied] = '\0';
            instance->length -= used;
            memmove(instance->buffer, instance->buffer + used, instance->length);
            return (int)copied;
        }
        {
            ssize_t received = recv(instance->fd, instance->buffer + instance->length,
                                    sizeof(instance->buffer) - instance->length, 0);
            if (received <= 0)
            {
                return -1;
            }
            instance->length += (size_t)received;
        }
    }
}

/* Ends a pending GZG3D_RecvData (it returns -1); the connection is closed by GZG3D_DisConnect. */
int GZG3D_CancelRecvData(void *handle)
{
    GzG3DInstance *instance = handle;
    if (instance == NULL || instance->fd < 0)
    {
        return 0;
    }
    return shutdown(instance->fd, SHUT_RDWR) == 0;
}
