/* Stand-in for Connector.dll and ConnectCenter.dll (README, "Stand-ins"): the local IPC that 005's
 * Rpc classes bind. A connector and a center talk over TCP on loopback; a message is a 4-byte
 * length, then "type\nmethod\nreqID\nparam" (type request, response or multicast). Boardcasters
 * are UDP sockets on the loopback ports BROADCAST_PORT..+BROADCAST_SLOTS-1: a request goes to every
 * other slot, and the receiver can ask for the sender's address. Callbacks run on a thread of this
 * library that lasts while there are events, never inside the call that caused them. */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define BROADCAST_PORT 18490
#define BROADCAST_SLOTS 8
#define MAX_CLIENTS 64

typedef void (*on_connected)(void *userdata);
typedef void (*on_received)(const char *method, const char *type, int64_t req_id, const char *param, void *userdata);
typedef void (*on_error)(const char *error, void *userdata);
typedef void (*on_center_error)(const char *error, void *userdata);
typedef void (*on_accept)(int64_t token, void *userdata);
typedef void (*on_center_received)(int64_t token, const char *method, const char *type, int64_t req_id, const char *param, void *userdata);
typedef void (*on_connector_error)(int64_t token, const char *error, void *userdata);

/* ---- events, delivered in order on a dispatcher thread ---- */

enum { EV_CONNECTED, EV_RECEIVED, EV_ERROR, EV_ACCEPT, EV_CENTER_RECEIVED, EV_CONNECTOR_ERROR, EV_CENTER_ERROR };

typedef struct event {
    int kind;
    void *callback, *userdata;
    int64_t token, req_id;
    char *method, *type, *param;
    struct event *next;
} event;

static pthread_mutex_t queue_lock = PTHREAD_MUTEX_INITIALIZER;
static event *head, *tail;
static int dispatching;

static void *dispatch(void *unused)
{
    (void)unused;
    for (;;) {
        pthread_mutex_lock(&queue_lock);
        event *e = head;
        if (!e) {
            dispatching = 0;
            pthread_mutex_unlock(&queue_lock);
            return NULL;
        }
        head = e->next;
        if (!head)
            tail = NULL;
        pthread_mutex_unlock(&queue_lock);
        switch (e->kind) {
        case EV_CONNECTED: ((on_connected)e->callback)(e->userdata); break;
        case EV_RECEIVED: ((on_received)e->callback)(e->method, e->type, e->req_id, e->param, e->userdata); break;
        case EV_ERROR: ((on_error)e->callback)(e->param, e->userdata); break;
        case EV_CENTER_ERROR: ((on_center_error)e->callback)(e->param, e->userdata); break;
        case EV_ACCEPT: ((on_accept)e->callback)(e->token, e->userdata); break;
        case EV_CENTER_RECEIVED: ((on_center_received)e->callback)(e->token, e->method, e->type, e->req_id, e->param, e->userdata); break;
        case EV_CONNECTOR_ERROR: ((on_connector_error)e->callback)(e->token, e->param, e->userdata); break;
        }
        free(e->method);
        free(e->type);
        free(e->param);
        free(e);
    }
}

static void post(int kind, void *callback, void *userdata, int64_t token, const char *method, const char *type, int64_t req_id, const char *param)
{
    if (!callback)
        return;
    event *e = calloc(1, sizeof *e);
    e->kind = kind;
    e->callback = callback;
    e->userdata = userdata;
    e->token = token;
    e->req_id = req_id;
    e->method = strdup(method ? method : "");
    e->type = strdup(type ? type : "");
    e->param = strdup(param ? param : "");
    pthread_mutex_lock(&queue_lock);
    if (tail)
        tail->next = e;
    else
        head = e;
    tail = e;
    if (!dispatching) {
        pthread_t thread;
        dispatching = pthread_create(&thread, NULL, dispatch, NULL) == 0;
        if (dispatching)
            pthread_detach(thread);
    }
    pthread_mutex_unlock(&queue_lock);
}

/* ---- framed messages over a stream socket ---- */

static int send_message(int fd, pthread_mutex_t *lock, const char *type, const char *method, int64_t req_id, const char *param)
{
    if (fd < 0)
        return -1;
    size_t size = strlen(type) + strlen(method ? method : "") + strlen(param ? param : "") + 32;
    char *body = malloc(size + 4);
    int length = snprintf(body + 4, size, "%s\n%s\n%lld\n%s", type, method ? method : "", (long long)req_id, param ? param : "");
    uint32_t network = htonl((uint32_t)length);
    memcpy(body, &network, 4);
    if (lock)
        pthread_mutex_lock(lock);
    ssize_t sent = send(fd, body, (size_t)length + 4, MSG_NOSIGNAL);
    if (lock)
        pthread_mutex_unlock(lock);
    free(body);
    return sent == length + 4 ? 0 : -1;
}

static int read_all(int fd, char *buffer, size_t size)
{
    while (size > 0) {
        ssize_t n = recv(fd, buffer, size, 0);
        if (n <= 0)
            return -1;
        buffer += n;
        size -= (size_t)n;
    }
    return 0;
}

/* Reads one message; its parts point into *body, which the caller frees. */
static int read_message(int fd, char **body, char **type, char **method, int64_t *req_id, char **param)
{
    uint32_t network;
    if (read_all(fd, (char *)&network, 4) != 0)
        return -1;
    uint32_t length = ntohl(network);
    *body = malloc(length + 1);
    if (read_all(fd, *body, length) != 0) {
        free(*body);
        return -1;
    }
    (*body)[length] = 0;
    char *rest = *body;
    *type = strsep(&rest, "\n");
    *method = rest ? strsep(&rest, "\n") : "";
    char *id = rest ? strsep(&rest, "\n") : "0";
    *req_id = strtoll(id, NULL, 10);
    *param = rest ? rest : "";
    return 0;
}

/* Request ids are unique across processes (they count on from the process id in the high bits), so
 * a side never takes the other side's request for the reply to its own. */
static int64_t next_id(void)
{
    static int64_t last;
    int64_t unset = 0;
    __atomic_compare_exchange_n(&last, &unset, (int64_t)getpid() << 32, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST);
    return __atomic_add_fetch(&last, 1, __ATOMIC_SEQ_CST);
}

/* ---- Connector.dll: the client ---- */

typedef struct connector {
    char ip[64];
    int port, fd;
    pthread_t reader;
    int reading;
    pthread_mutex_t lock;
    on_connected connected;
    on_received received;
    on_error error;
    void *userdata;
} connector;

EXPORT void *new_connector(const char *ip, int port)
{
    connector *c = calloc(1, sizeof *c);
    snprintf(c->ip, sizeof c->ip, "%s", ip ? ip : "127.0.0.1");
    c->port = port;
    c->fd = -1;
    pthread_mutex_init(&c->lock, NULL);
    return c;
}

EXPORT void connector_set_callbacks(void *handle, on_connected connected, on_received received, on_error error, void *userdata)
{
    connector *c = handle;
    c->connected = connected;
    c->received = received;
    c->error = error;
    c->userdata = userdata;
}

static void *connector_read(void *data)
{
    connector *c = data;
    struct sockaddr_in address = { .sin_family = AF_INET, .sin_port = htons((uint16_t)c->port) };
    inet_pton(AF_INET, c->ip, &address.sin_addr);
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    if (connect(fd, (struct sockaddr *)&address, sizeof address) != 0) {
        close(fd);
        post(EV_ERROR, c->error, c->userdata, 0, NULL, NULL, 0, "connect failed");
        return NULL;
    }
    c->fd = fd;
    post(EV_CONNECTED, c->connected, c->userdata, 0, NULL, NULL, 0, NULL);
    char *body, *type, *method, *param;
    int64_t req_id;
    while (read_message(fd, &body, &type, &method, &req_id, &param) == 0) {
        post(EV_RECEIVED, c->received, c->userdata, 0, method, type, req_id, param);
        free(body);
    }
    if (c->fd >= 0)
        post(EV_ERROR, c->error, c->userdata, 0, NULL, NULL, 0, "disconnected");
    return NULL;
}

EXPORT void connector_start_connect(void *handle)
{
    connector *c = handle;
    if (!c->reading)
        c->reading = pthread_create(&c->reader, NULL, connector_read, c) == 0;
}

EXPORT int64_t connector_request(void *handle, const char *method, const char *param)
{
    connector *c = handle;
    int64_t id = next_id();
    if (send_message(c->fd, &c->lock, "request", method, id, param) != 0) {
        post(EV_ERROR, c->error, c->userdata, 0, NULL, NULL, 0, "not connected");
        return -1;
    }
    return id;
}

EXPORT void connector_response(void *handle, const char *method, int64_t req_id, const char *param)
{
    connector *c = handle;
    send_message(c->fd, &c->lock, "response", method, req_id, param);
}

EXPORT void destory_connector(void *handle)
{
    connector *c = handle;
    int fd = c->fd;
    c->fd = -1;
    if (fd >= 0)
        shutdown(fd, SHUT_RDWR);
    if (c->reading)
        pthread_join(c->reader, NULL);
    if (fd >= 0)
        close(fd);
    free(c);
}

/* ---- ConnectCenter.dll: the server ---- */

typedef struct center center;

typedef struct client {
    center *owner;
    int64_t token;
    int fd;
    pthread_t reader;
} client;

struct center {
    int port, fd;
    pthread_t acceptor;
    int accepting;
    pthread_mutex_t lock;
    int64_t last_token;
    client *clients[MAX_CLIENTS];
    on_center_error error;
    on_accept accept;
    on_center_received received;
    on_connector_error connector_error;
    void *userdata;
};

EXPORT void *new_connect_center(int port)
{
    center *s = calloc(1, sizeof *s);
    s->port = port;
    s->fd = -1;
    pthread_mutex_init(&s->lock, NULL);
    return s;
}

EXPORT void connect_center_set_callbacks(void *handle, on_center_error error, on_accept accept, on_center_received received,
                                         on_connector_error connector_error, void *userdata)
{
    center *s = handle;
    s->error = error;
    s->accept = accept;
    s->received = received;
    s->connector_error = connector_error;
    s->userdata = userdata;
}

static void *client_read(void *data)
{
    client *k = data;
    center *s = k->owner;
    char *body, *type, *method, *param;
    int64_t req_id;
    while (read_message(k->fd, &body, &type, &method, &req_id, &param) == 0) {
        post(EV_CENTER_RECEIVED, s->received, s->userdata, k->token, method, type, req_id, param);
        free(body);
    }
    pthread_mutex_lock(&s->lock);
    int open = k->fd >= 0;
    pthread_mutex_unlock(&s->lock);
    if (open)
        post(EV_CONNECTOR_ERROR, s->connector_error, s->userdata, k->token, NULL, NULL, 0, "disconnected");
    return NULL;
}

static void *center_accept(void *data)
{
    center *s = data;
    for (;;) {
        int fd = accept(s->fd, NULL, NULL);
        if (fd < 0)
            return NULL;
        pthread_mutex_lock(&s->lock);
        int slot = 0;
        while (slot < MAX_CLIENTS && s->clients[slot])
            slot++;
        if (slot == MAX_CLIENTS) {
            pthread_mutex_unlock(&s->lock);
            close(fd);
            continue;
        }
        client *k = calloc(1, sizeof *k);
        k->owner = s;
        k->fd = fd;
        k->token = ++s->last_token;
        s->clients[slot] = k;
        pthread_create(&k->reader, NULL, client_read, k);
        pthread_mutex_unlock(&s->lock);
        post(EV_ACCEPT, s->accept, s->userdata, k->token, NULL, NULL, 0, NULL);
    }
}

EXPORT void connect_center_start_connect(void *handle)
{
    center *s = handle;
    if (s->accepting)
        return;
    struct sockaddr_in address = { .sin_family = AF_INET, .sin_port = htons((uint16_t)s->port) };
    address.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    int one = 1;
    s->fd = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(s->fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(s->fd, (struct sockaddr *)&address, sizeof address) != 0 || listen(s->fd, 16) != 0) {
        close(s->fd);
        s->fd = -1;
        post(EV_CENTER_ERROR, s->error, s->userdata, 0, NULL, NULL, 0, "cannot listen on the port");
        return;
    }
    s->accepting = pthread_create(&s->acceptor, NULL, center_accept, s) == 0;
}

/* Sends to the connector with the token, or to every connector for token -1; the center's lock
 * keeps the messages of one socket whole. */
static int center_send(center *s, int64_t token, const char *type, const char *method, int64_t req_id, const char *param)
{
    int sent = -1;
    pthread_mutex_lock(&s->lock);
    for (int i = 0; i < MAX_CLIENTS; i++) {
        client *k = s->clients[i];
        if (k && k->fd >= 0 && (token == -1 || k->token == token) && send_message(k->fd, NULL, type, method, req_id, param) == 0)
            sent = 0;
    }
    pthread_mutex_unlock(&s->lock);
    return sent;
}

EXPORT int64_t connect_center_request(void *handle, int64_t token, const char *method, const char *param)
{
    center *s = handle;
    int64_t id = next_id();
    return center_send(s, token, "request", method, id, param) == 0 ? id : -1;
}

EXPORT void connect_center_response(void *handle, int64_t token, const char *method, int64_t req_id, const char *param)
{
    center_send(handle, token, "response", method, req_id, param);
}

EXPORT void connect_center_multicast(void *handle, const char *method, const char *param)
{
    center_send(handle, -1, "multicast", method, 0, param);
}

EXPORT void destory_connect_center(void *handle)
{
    center *s = handle;
    if (s->fd >= 0)
        shutdown(s->fd, SHUT_RDWR);
    if (s->accepting)
        pthread_join(s->acceptor, NULL);
    if (s->fd >= 0)
        close(s->fd);
    for (int i = 0; i < MAX_CLIENTS; i++) {
        client *k = s->clients[i];
        if (!k)
            continue;
        pthread_mutex_lock(&s->lock);
        int fd = k->fd;
        k->fd = -1;
        pthread_mutex_unlock(&s->lock);
        shutdown(fd, SHUT_RDWR);
        pthread_join(k->reader, NULL);
        close(fd);
        free(k);
    }
    free(s);
}

/* ---- Connector.dll: the boardcaster ---- */

typedef struct boardcaster {
    int fd, port;
    pthread_t reader;
    int reading;
    struct sockaddr_in source;
    on_received received;
    on_error error;
    void *userdata;
} boardcaster;

EXPORT void *new_boardcaster(void)
{
    boardcaster *b = calloc(1, sizeof *b);
    b->fd = socket(AF_INET, SOCK_DGRAM, 0);
    for (int slot = 0; slot < BROADCAST_SLOTS && !b->port; slot++) {
        struct sockaddr_in address = { .sin_family = AF_INET, .sin_port = htons(BROADCAST_PORT + slot) };
        address.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
        if (bind(b->fd, (struct sockaddr *)&address, sizeof address) == 0)
            b->port = BROADCAST_PORT + slot;
    }
    if (!b->port) {
        close(b->fd);
        free(b);
        return NULL;
    }
    return b;
}

EXPORT void boardcaster_set_callbacks(void *handle, on_received received, on_error error, void *userdata)
{
    boardcaster *b = handle;
    b->received = received;
    b->error = error;
    b->userdata = userdata;
}

static void *boardcaster_read(void *data)
{
    boardcaster *b = data;
    char buffer[65536];
    for (;;) {
        struct sockaddr_in from;
        socklen_t size = sizeof from;
        ssize_t n = recvfrom(b->fd, buffer, sizeof buffer - 1, 0, (struct sockaddr *)&from, &size);
        if (n < 0 || b->fd < 0)
            return NULL;
        buffer[n] = 0;
        char *rest = buffer;
        char *method = strsep(&rest, "\n");
        b->source = from;
        post(EV_RECEIVED, b->received, b->userdata, 0, method, "broadcast", 0, rest ? rest : "");
    }
}

EXPORT void boardcaster_start_connect(void *handle)
{
    boardcaster *b = handle;
    if (!b->reading)
        b->reading = pthread_create(&b->reader, NULL, boardcaster_read, b) == 0;
}

EXPORT void boardcaster_request(void *handle, const char *method, const char *param)
{
    boardcaster *b = handle;
    size_t size = strlen(method ? method : "") + strlen(param ? param : "") + 2;
    char *message = malloc(size);
    snprintf(message, size, "%s\n%s", method ? method : "", param ? param : "");
    for (int slot = 0; slot < BROADCAST_SLOTS; slot++) {
        struct sockaddr_in to = { .sin_family = AF_INET, .sin_port = htons(BROADCAST_PORT + slot) };
        to.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
        if (BROADCAST_PORT + slot != b->port)
            sendto(b->fd, message, strlen(message), 0, (struct sockaddr *)&to, sizeof to);
    }
    free(message);
}

typedef struct source_info {
    char ip[128];
    int port;
} source_info;

/* The address of the last message's sender. */
EXPORT int32_t boardcaster_get_source_ip(void *handle, source_info *info)
{
    boardcaster *b = handle;
    memset(info->ip, 0, sizeof info->ip);
    inet_ntop(AF_INET, &b->source.sin_addr, info->ip, sizeof info->ip);
    info->port = ntohs(b->source.sin_port);
    return 0;
}

EXPORT void destory_boardcaster(void *handle)
{
    boardcaster *b = handle;
    int fd = b->fd;
    b->fd = -1;
    shutdown(fd, SHUT_RDWR);
    if (b->reading)
        pthread_join(b->reader, NULL);
    close(fd);
    free(b);
}
