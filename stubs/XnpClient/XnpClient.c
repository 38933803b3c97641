/*
 * Stand-in for the maker's native XnpClient library (built as libXnpClient.so), which can't be had
 * here. A link carries the driver's XNP messages over TCP (or UDP) to the instrument at the address
 * and port the caller gives, each as one frame: a 32-bit little-endian length of the rest, a kind
 * byte, the 32-bit device address, then the message. Requests wait for the instrument's answer;
 * its events and trace frames go to the callbacks. A dropped TCP link reports 0 to the link
 * callback, is tried again each second and reports 1 once back. There is no serial radio here: a
 * Cirronet (radio) link goes over TCP to the radio peer that the setting XNP_RADIO_PEER names as
 * <address>:<port> (e.g. the stand-in instrument on 127.0.0.1); without it, it fails.
 */
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>

/* XnpClientResult */
#define XNP_OK 0
#define XNP_ERROR 1
#define XNP_INVALID_POINTER 2
#define XNP_INVALID_LINK 3
#define XNP_NOT_CONNECTED 4
#define XNP_INVALID_PARAMETER 5

/* Frame kinds: to the instrument, then from it. */
#define FRAME_REQUEST 1
#define FRAME_EVENT 2
#define FRAME_ACTIVATE 3
#define FRAME_INFO 4
#define FRAME_ANSWER 5
#define FRAME_SERVER_EVENT 6
#define FRAME_TRACE 7

#define MAX_MESSAGE 65535
#define MAX_LINKS 16
#define MAX_CONNECTIONS 8
#define ANSWER_TIMEOUT_S 60

typedef void (*DataReceivedCallback)(uint32_t deviceAddress, int size, const uint8_t *data);
typedef void (*LinkEventCallback)(uint32_t state);
typedef void (*RawCallback)(int size, const uint8_t *data, int *replySize, uint8_t **reply);
typedef int (*FilterCallback)(uint32_t linkId, uint16_t messageId);
typedef void (*TraceCallback)(uint32_t linkId, uint16_t messageId, int size, const uint8_t *data);

typedef struct Event
{
    struct Event *next;
    int kind, size;
    uint32_t address;
    uint8_t data[];
} Event;

typedef struct
{
    int used, closing, threads, udp, fd, up;
    char host[256], service[32];
    pthread_t reader, dispatcher;
    pthread_mutex_t lock, send;
    pthread_cond_t changed;
    DataReceivedCallback onRecv;
    LinkEventCallback onLink;
    RawCallback onRecvRaw, onSendRaw;
    FilterCallback traceFilter;
    TraceCallback trace;
    uint32_t connection[MAX_CONNECTIONS];
    DataReceivedCallback connectionRecv[MAX_CONNECTIONS];
    int answered, answerSize;
    uint8_t *answer;
    Event *events, **eventsTail;
} Link;

static Link links[MAX_LINKS];
static pthread_mutex_t table = PTHREAD_MUTEX_INITIALIZER;

static Link *find(uint32_t linkId)
{
    return linkId >= 1 && linkId <= MAX_LINKS && links[linkId - 1].used && !links[linkId - 1].closing ? &links[linkId - 1] : NULL;
}

static uint32_t get32(const uint8_t *p)
{
    return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24;
}

static void put32(uint8_t *p, uint32_t v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

/* With a send timeout set, a connect or send that a signal interrupts (the runtime stops threads
 * with signals) isn't restarted: the connect goes on and is waited for, the send is repeated. */
static int connect_socket(int fd, const struct sockaddr *address, socklen_t length, unsigned timeoutMs)
{
    if (connect(fd, address, length) == 0)
        return 0;
    if (errno != EINTR)
        return -1;
    struct pollfd p = { fd, POLLOUT, 0 };
    int ready, error = 0;
    socklen_t size = sizeof error;
    while ((ready = poll(&p, 1, timeoutMs > 0 ? (int)timeoutMs : -1)) < 0 && errno == EINTR)
        ;
    return ready == 1 && getsockopt(fd, SOL_SOCKET, SO_ERROR, &error, &size) == 0 && error == 0 ? 0 : -1;
}

static int send_all(int fd, const uint8_t *p, size_t n)
{
    while (n > 0)
    {
        ssize_t r = send(fd, p, n, MSG_NOSIGNAL);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
            return -1;
        p += r;
        n -= r;
    }
    return 0;
}

static int open_socket(Link *link, unsigned timeoutMs)
{
    struct addrinfo hints = {0}, *res, *ai;
    hints.ai_socktype = link->udp ? SOCK_DGRAM : SOCK_STREAM;
    if (getaddrinfo(link->host, link->service, &hints, &res) != 0)
        return -1;
    int fd = -1;
    for (ai = res; ai && fd < 0; ai = ai->ai_next)
    {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0)
            continue;
        struct timeval tv = { timeoutMs / 1000, timeoutMs % 1000 * 1000 };
        setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
        if (connect_socket(fd, ai->ai_addr, ai->ai_addrlen, timeoutMs) != 0)
        {
            close(fd);
            fd = -1;
        }
    }
    freeaddrinfo(res);
    return fd;
}

static int read_all(int fd, uint8_t *p, size_t n)
{
    while (n > 0)
    {
        ssize_t r = recv(fd, p, n, 0);
        if (r <= 0)
            return -1;
        p += r;
        n -= r;
    }
    return 0;
}

/* Reads one frame into a new Event (kind, address, message); NULL when the link fails. */
static Event *read_frame(Link *link, int fd)
{
    uint8_t head[4 + 5];
    Event *e;
    if (link->udp)
    {
        uint8_t *buffer = malloc(sizeof head + MAX_MESSAGE);
        ssize_t r = recv(fd, buffer, sizeof head + MAX_MESSAGE, 0);
        if (r < (ssize_t)sizeof head || (e = malloc(sizeof *e + r - sizeof head)) == NULL)
        {
            free(buffer);
            return NULL;
        }
        memcpy(head, buffer, sizeof head);
        memcpy(e->data, buffer + sizeof head, r - sizeof head);
        free(buffer);
        e->size = r - sizeof head;
    }
    else
    {
        if (read_all(fd, head, sizeof head) != 0 || get32(head) < 5 || get32(head) > 5 + MAX_MESSAGE)
            return NULL;
        e = malloc(sizeof *e + get32(head) - 5);
        e->size = get32(head) - 5;
        if (read_all(fd, e->data, e->size) != 0)
        {
            free(e);
            return NULL;
        }
    }
    e->kind = head[4];
    e->address = get32(head + 5);
    e->next = NULL;
    return e;
}

static int send_frame(Link *link, int kind, uint32_t address, const uint8_t *data, int size)
{
    uint8_t *frame = malloc(9 + size);
    put32(frame, 5 + size);
    frame[4] = kind;
    put32(frame + 5, address);
    if (size > 0)
        memcpy(frame + 9, data, size);
    int ok = link->fd >= 0 && send_all(link->fd, frame, 9 + size) == 0;
    free(frame);
    if (ok && link->onSendRaw)
    {
        int replySize = 0;
        uint8_t *reply = NULL;
        link->onSendRaw(size, data, &replySize, &reply);
    }
    return ok ? XNP_OK : XNP_NOT_CONNECTED;
}

/* A change of the link's state (0 down, 1 up) for the link callback. */
static Event *link_event(uint32_t state)
{
    Event *e = calloc(1, sizeof *e);
    if (e)
        e->address = state;
    return e;
}

static void set_up(Link *link, int up)
{
    pthread_mutex_lock(&link->lock);
    link->up = up;
    if (!up && !link->answered)
    {
        link->answered = 1;
        link->answerSize = -1;
    }
    pthread_cond_broadcast(&link->changed);
    pthread_mutex_unlock(&link->lock);
}

static void queue_event(Link *link, Event *e)
{
    if (e == NULL)
        return;
    pthread_mutex_lock(&link->lock);
    *link->eventsTail = e;
    link->eventsTail = &e->next;
    pthread_cond_broadcast(&link->changed);
    pthread_mutex_unlock(&link->lock);
}

static void thread_done(Link *link)
{
    pthread_mutex_lock(&table);
    if (--link->threads == 0)
    {
        if (link->fd >= 0)
            close(link->fd);
        link->fd = -1;
        link->used = 0;
    }
    pthread_mutex_unlock(&table);
}

/* Reads the instrument's frames: answers wake the waiting request, the rest go to the dispatcher. */
static void *reader(void *arg)
{
    Link *link = arg;
    while (!link->closing)
    {
        Event *e = read_frame(link, link->fd);
        if (e == NULL)
        {
            if (link->closing || link->udp)
                break;
            set_up(link, 0);
            queue_event(link, link_event(0));
            int fd = -1;
            while (!link->closing && fd < 0)
            {
                sleep(1);
                if (!link->closing)
                    fd = open_socket(link, 1000);
            }
            pthread_mutex_lock(&link->send);
            close(link->fd);
            link->fd = fd;
            pthread_mutex_unlock(&link->send);
            if (fd >= 0)
            {
                set_up(link, 1);
                queue_event(link, link_event(1));
            }
            continue;
        }
        if (link->onRecvRaw)
        {
            int replySize = 0;
            uint8_t *reply = NULL;
            link->onRecvRaw(e->size, e->data, &replySize, &reply);
        }
        if (e->kind == FRAME_ANSWER)
        {
            pthread_mutex_lock(&link->lock);
            if (link->answer && !link->answered)
            {
                link->answerSize = e->size < MAX_MESSAGE ? e->size : MAX_MESSAGE;
                memcpy(link->answer, e->data, link->answerSize);
                link->answered = 1;
                pthread_cond_broadcast(&link->changed);
            }
            pthread_mutex_unlock(&link->lock);
            free(e);
        }
        else
            queue_event(link, e);
    }
    set_up(link, 0);
    thread_done(link);
    return NULL;
}

/* Hands events, trace frames and link changes to the callbacks, in order, off the reader thread. */
static void *dispatcher(void *arg)
{
    Link *link = arg;
    for (;;)
    {
        pthread_mutex_lock(&link->lock);
        while (link->events == NULL && !link->closing)
            pthread_cond_wait(&link->changed, &link->lock);
        if (link->closing)
        {
            pthread_mutex_unlock(&link->lock);
            break;
        }
        Event *e = link->events;
        link->events = e->next;
        if (link->events == NULL)
            link->eventsTail = &link->events;
        pthread_mutex_unlock(&link->lock);
        if (e->kind == 0)
        {
            if (link->onLink)
                link->onLink(e->address);
        }
        else if (e->kind == FRAME_SERVER_EVENT)
        {
            DataReceivedCallback recv = link->onRecv;
            for (int i = 0; i < MAX_CONNECTIONS; i++)
                if (link->connection[i] == e->address && link->connectionRecv[i])
                    recv = link->connectionRecv[i];
            if (recv)
                recv(e->address, e->size, e->data);
        }
        else if (e->kind == FRAME_TRACE && e->size >= 2 && link->trace && link->traceFilter
                 && link->traceFilter(e->address, e->data[0] | e->data[1] << 8))
            link->trace(e->address, e->data[0] | e->data[1] << 8, e->size - 2, e->data + 2);
        free(e);
    }
    pthread_mutex_lock(&link->lock);
    while (link->events)
    {
        Event *e = link->events;
        link->events = e->next;
        free(e);
    }
    pthread_mutex_unlock(&link->lock);
    thread_done(link);
    return NULL;
}

/* Sends one frame and waits for the instrument's answer (at most MAX_MESSAGE bytes into answer). */
static int exchange(Link *link, int kind, uint32_t address, const uint8_t *data, int size, uint8_t *answer, int *answerSize)
{
    pthread_mutex_lock(&link->send);
    pthread_mutex_lock(&link->lock);
    link->answer = answer;
    link->answered = 0;
    pthread_mutex_unlock(&link->lock);
    int result = send_frame(link, kind, address, data, size);
    pthread_mutex_lock(&link->lock);
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += ANSWER_TIMEOUT_S;
    while (result == XNP_OK && !link->answered && link->up
           && pthread_cond_timedwait(&link->changed, &link->lock, &until) == 0)
        ;
    if (result == XNP_OK)
        result = !link->answered ? (link->up ? XNP_ERROR : XNP_NOT_CONNECTED) : link->answerSize < 0 ? XNP_NOT_CONNECTED : XNP_OK;
    *answerSize = result == XNP_OK ? link->answerSize : 0;
    link->answer = NULL;
    link->answered = 1;
    pthread_mutex_unlock(&link->lock);
    pthread_mutex_unlock(&link->send);
    return result;
}

static int create_link(const char *host, const char *service, DataReceivedCallback onRecv, LinkEventCallback onLink, uint32_t *linkId, int udp)
{
    if (linkId == NULL)
        return XNP_INVALID_POINTER;
    if (host == NULL || service == NULL || strlen(host) >= sizeof links[0].host || strlen(service) >= sizeof links[0].service)
        return XNP_INVALID_PARAMETER;
    pthread_mutex_lock(&table);
    int i = 0;
    while (i < MAX_LINKS && links[i].used)
        i++;
    if (i == MAX_LINKS)
    {
        pthread_mutex_unlock(&table);
        return XNP_ERROR;
    }
    Link *link = &links[i];
    memset(link, 0, sizeof *link);
    link->used = 1;
    link->fd = -1;
    link->udp = udp;
    strcpy(link->host, host);
    strcpy(link->service, service);
    link->onRecv = onRecv;
    link->onLink = onLink;
    link->eventsTail = &link->events;
    link->answered = 1;
    pthread_mutex_init(&link->lock, NULL);
    pthread_mutex_init(&link->send, NULL);
    pthread_cond_init(&link->changed, NULL);
    pthread_mutex_unlock(&table);
    *linkId = i + 1;
    return XNP_OK;
}

int XnpCreateLinkTcp(const char *ipAddr, const char *serviceName, DataReceivedCallback onRecv, LinkEventCallback onErr, uint32_t *linkId, uint32_t flags)
{
    return create_link(ipAddr, serviceName, onRecv, onErr, linkId, 0);
}

int XnpCreateLinkUdp(const char *ipAddr, const char *serviceName, DataReceivedCallback onRecv, LinkEventCallback onErr, uint32_t *linkId, uint32_t flags)
{
    return create_link(ipAddr, serviceName, onRecv, onErr, linkId, 1);
}

/* The radio peer's address and port from XNP_RADIO_PEER; 0 when it isn't set. */
static int radio_peer(char *host, char *service)
{
    const char *peer = getenv("XNP_RADIO_PEER");
    const char *colon = peer ? strrchr(peer, ':') : NULL;
    if (colon == NULL || colon - peer >= 64 || strlen(colon + 1) >= 16)
        return 0;
    memcpy(host, peer, colon - peer);
    host[colon - peer] = 0;
    strcpy(service, colon + 1);
    return 1;
}

int XnpCreateLinkCirronet(const uint16_t *portName, int8_t baudRate, uint8_t parity, DataReceivedCallback onRecv, LinkEventCallback onErr, uint32_t *linkId, uint32_t flags, int ltrSettings)
{
    char host[64], service[16];
    return radio_peer(host, service) ? create_link(host, service, onRecv, onErr, linkId, 0) : XNP_ERROR;
}

/* Opens the socket on first use, then asks the instrument for this client's address. */
int XnpActivateLink(uint32_t linkId, uint32_t timeoutMs, uint32_t *isActive)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    if (isActive == NULL)
        return XNP_INVALID_POINTER;
    *isActive = 0;
    if (link->threads == 0)
    {
        if ((link->fd = open_socket(link, timeoutMs)) < 0)
            return XNP_NOT_CONNECTED;
        link->up = 1;
        link->threads = 2;
        pthread_create(&link->reader, NULL, reader, link);
        pthread_create(&link->dispatcher, NULL, dispatcher, link);
        pthread_detach(link->reader);
        pthread_detach(link->dispatcher);
    }
    uint8_t *answer = malloc(MAX_MESSAGE);
    int size, result = exchange(link, FRAME_ACTIVATE, 0, NULL, 0, answer, &size);
    if (result == XNP_OK)
        *isActive = size >= 4 ? get32(answer) : 0;
    free(answer);
    return result;
}

int XnpDisconnectLink(uint32_t linkId)
{
    pthread_mutex_lock(&table);
    Link *link = find(linkId);
    if (link == NULL)
    {
        pthread_mutex_unlock(&table);
        return XNP_INVALID_LINK;
    }
    link->closing = 1;
    if (link->threads == 0)
        link->used = 0;
    else if (link->fd >= 0)
        shutdown(link->fd, SHUT_RDWR);
    pthread_mutex_unlock(&table);
    pthread_mutex_lock(&link->lock);
    pthread_cond_broadcast(&link->changed);
    pthread_mutex_unlock(&link->lock);
    return XNP_OK;
}

int XnpSetupConnection(uint32_t linkId, uint32_t deviceAddress, DataReceivedCallback onRecv)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    if (deviceAddress == 0)
        return XNP_INVALID_PARAMETER;
    int free = -1;
    for (int i = MAX_CONNECTIONS - 1; i >= 0; i--)
        if (link->connection[i] == deviceAddress || (link->connection[i] == 0 && free < 0))
            free = i;
    if (free < 0)
        return XNP_ERROR;
    link->connection[free] = deviceAddress;
    link->connectionRecv[free] = onRecv;
    return XNP_OK;
}

int XnpDeleteConnection(uint32_t linkId, uint32_t deviceAddress)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    for (int i = 0; i < MAX_CONNECTIONS; i++)
        if (link->connection[i] == deviceAddress)
            link->connection[i] = 0;
    return XNP_OK;
}

/* The answer buffer holds an XNP message of up to MAX_MESSAGE bytes; the last argument is a flag. */
int XnpSendRequest(uint32_t linkId, uint32_t deviceAddress, int size, const uint8_t *request, int *read, uint8_t *answer, int flags)
{
    Link *link = find(linkId);
    if (read)
        *read = 0;
    if (link == NULL)
        return XNP_INVALID_LINK;
    if (request == NULL || read == NULL || answer == NULL)
        return XNP_INVALID_POINTER;
    return exchange(link, FRAME_REQUEST, deviceAddress, request, size, answer, read);
}

int XnpSendEvent(uint32_t linkId, uint32_t deviceAddress, int size, const uint8_t *message, int flags)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    if (message == NULL)
        return XNP_INVALID_POINTER;
    pthread_mutex_lock(&link->send);
    int result = send_frame(link, FRAME_EVENT, deviceAddress, message, size);
    pthread_mutex_unlock(&link->send);
    return result;
}

int SetRawCallbacks(uint32_t linkId, RawCallback onRecvRaw, RawCallback onSendRaw)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    link->onRecvRaw = onRecvRaw;
    link->onSendRaw = onSendRaw;
    return XNP_OK;
}

int SetClientTraceCallbacks(uint32_t linkId, FilterCallback onTraceFilter, TraceCallback onTrace)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    link->traceFilter = onTraceFilter;
    link->trace = onTrace;
    return XNP_OK;
}

/* The instrument answers its XNP version and protocol name; *size gets the name's length. */
int XnpGetServerProtocolInfo(uint32_t linkId, char *protocolName, int *size, uint16_t *version)
{
    Link *link = find(linkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    if (protocolName == NULL || size == NULL || version == NULL)
        return XNP_INVALID_POINTER;
    uint8_t *answer = malloc(MAX_MESSAGE);
    int length, result = exchange(link, FRAME_INFO, 0, NULL, 0, answer, &length);
    if (result == XNP_OK && length >= 2)
    {
        *version = answer[0] | answer[1] << 8;
        length -= 2;
        int copied = length < *size ? length : *size - 1;
        if (copied >= 0)
        {
            memcpy(protocolName, answer + 2, copied);
            protocolName[copied] = 0;
        }
        *size = length;
    }
    else if (result == XNP_OK)
        result = XNP_ERROR;
    free(answer);
    return result;
}

/* Moves the link to the new address: it drops (state 0) and comes back there (state 1). */
int SwitchLinkToTcp(uint32_t oldLinkId, const char *ipAddr, const char *serviceName, uint32_t newLinkId, uint32_t flags)
{
    Link *link = find(oldLinkId);
    if (link == NULL)
        return XNP_INVALID_LINK;
    if (ipAddr == NULL || serviceName == NULL || strlen(ipAddr) >= sizeof link->host || strlen(serviceName) >= sizeof link->service)
        return XNP_INVALID_PARAMETER;
    pthread_mutex_lock(&link->send);
    strcpy(link->host, ipAddr);
    strcpy(link->service, serviceName);
    link->udp = 0;
    if (link->fd >= 0)
        shutdown(link->fd, SHUT_RDWR);
    pthread_mutex_unlock(&link->send);
    return XNP_OK;
}

int SwitchLinkToCirronet(uint32_t oldLinkId, const uint16_t *portName, int8_t baudRate, uint8_t parity, uint32_t newLinkId, uint32_t flags, int ltrSettings)
{
    return find(oldLinkId) ? XNP_ERROR : XNP_INVALID_LINK;
}

int XnpConnectLinkEx(const char *serverAddress, const char *sockName, uint32_t timeoutMs, DataReceivedCallback onRecv, LinkEventCallback onErr, uint32_t *deviceAddress, uint32_t *revision, uint32_t flags)
{
    uint32_t linkId, client;
    char name[64];
    int size = sizeof name;
    uint16_t version;
    if (deviceAddress == NULL || revision == NULL)
        return XNP_INVALID_POINTER;
    int result = XnpCreateLinkTcp(serverAddress, sockName, onRecv, onErr, &linkId, flags);
    if (result == XNP_OK && (result = XnpActivateLink(linkId, timeoutMs, &client)) == XNP_OK)
        result = XnpGetServerProtocolInfo(linkId, name, &size, &version);
    if (result != XNP_OK)
        return result;
    *deviceAddress = linkId;
    *revision = version;
    return XNP_OK;
}

int XnpConnectLink(const char *serverAddress, const char *sockName, uint32_t timeoutMs, DataReceivedCallback onRecv, LinkEventCallback onErr, uint32_t *deviceAddress, uint32_t *revision)
{
    return XnpConnectLinkEx(serverAddress, sockName, timeoutMs, onRecv, onErr, deviceAddress, revision, 0);
}

int XnpConnectLinkCirronet(const uint16_t *portName, int8_t baudRate, uint8_t parity, uint32_t timeoutMs, DataReceivedCallback onRecv, LinkEventCallback onErr, uint32_t *deviceAddress, uint32_t *revision, uint32_t flags, int ltrSettings)
{
    char host[64], service[16];
    return radio_peer(host, service) ? XnpConnectLinkEx(host, service, timeoutMs, onRecv, onErr, deviceAddress, revision, flags) : XNP_ERROR;
}
