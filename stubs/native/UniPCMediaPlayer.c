/* Stand-in for UniPCMediaPlayer.dll and libValdeRen-pc-wrapper (README, "Stand-ins").
 *
 * UniPCMediaPlayer.dll is the media player that 003's
 * UnionVideoPlayerNode binds. It hands on to Debian's libvlc: the data source plays into the X11
 * window given as render target, and libvlc's events come back as the UMP messages and UMPState
 * bits that 004 reads, from a thread of this library, never inside the call that caused them.
 * Position, duration, pause, seek, speed, frame step, volume, picture attributes, the text
 * watermark (marquee) and snapshots go through libvlc; a recording is a second libvlc player that
 * writes the same source, from the playing position and at the playing pace, to the file until it
 * is stopped. Option keys it does not know are accepted. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <vlc/vlc.h>

#define EXPORT __attribute__((visibility("default")))

enum { MSG_STATE_ERROR = 0, MSG_STATE_CHANGED = 1, MSG_BUFFERING_END = 7, MSG_VIDEO_RENDERING_START = 9 };
enum { ST_IDLE = 0x1, ST_PREPARING = 0x4, ST_STARTED = 0x10, ST_PAUSED = 0x20, ST_STOPPED = 0x40, ST_COMPLETED = 0x80, ST_ERROR = 0x100 };
enum { ERR_OPEN_URL = -10978 };
enum { SEEK_AT_START = -1 }; /* handled here, not sent to the host */
enum { ATTR_CONTRAST = 4, ATTR_SATURATION = 5, ATTR_BRIGHTNESS = 6, ATTR_HUE = 11 };

typedef void (*ump_event_cb)(void *player, void *userdata, int what, int64_t arg1, int64_t arg2,
                             const char *str1, const char *str2, void *extra);
typedef void (*device_event_cb)(void *handle, void *userdata, int what, int64_t arg1, int64_t arg2,
                                const char *str1, const char *str2);

typedef struct ump_player {
    libvlc_media_player_t *mp;
    libvlc_media_player_t *recorder;
    char *source;
    uint32_t xid;
    int width, height;
    void *userdata;
    ump_event_cb cb;
    int state;
    int last_error;
    int64_t seek_at_start;
    float volume;
    /* An SD card's player: the device's folder, its event callback, the last list handed out. */
    char *device_folder;
    device_event_cb device_cb;
    char *list;
} ump_player;

typedef struct ump_event {
    ump_player *player;
    int what;
    int64_t arg1, arg2;
    struct ump_event *next;
} ump_event;

static libvlc_instance_t *vlc;
static pthread_once_t once = PTHREAD_ONCE_INIT;
static pthread_mutex_t queue_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_mutex_t dispatch_lock = PTHREAD_MUTEX_INITIALIZER;
static ump_event *queue_head, *queue_tail;
static int dispatching;

/* Delivers queued events to the host, one at a time, on a thread of this library that lasts
 * while there are events: a thread the host's runtime has taken in ends with the queue, so it
 * never keeps the host from exiting. */
static void *dispatch(void *unused)
{
    (void)unused;
    for (;;) {
        pthread_mutex_lock(&queue_lock);
        ump_event *e = queue_head;
        if (!e) {
            dispatching = 0;
            pthread_mutex_unlock(&queue_lock);
            return NULL;
        }
        queue_head = e->next;
        if (!queue_head)
            queue_tail = NULL;
        pthread_mutex_lock(&dispatch_lock);
        pthread_mutex_unlock(&queue_lock);
        if (e->what == SEEK_AT_START)
            libvlc_media_player_set_time(e->player->mp, e->arg1);
        else if (e->player->device_cb)
            e->player->device_cb(e->player, e->player->userdata, e->what, e->arg1, e->arg2, NULL, NULL);
        else if (e->player->cb)
            e->player->cb(e->player, e->player->userdata, e->what, e->arg1, e->arg2, NULL, NULL, NULL);
        pthread_mutex_unlock(&dispatch_lock);
        free(e);
    }
}

static void start_vlc(void)
{
    const char *args[] = { "--quiet", "--no-xlib", "--no-video-title-show", "--no-snapshot-preview" };
    vlc = libvlc_new(sizeof args / sizeof *args, args);
}

static void post(ump_player *p, int what, int64_t arg1, int64_t arg2)
{
    ump_event *e = calloc(1, sizeof *e);
    e->player = p;
    e->what = what;
    e->arg1 = arg1;
    e->arg2 = arg2;
    pthread_mutex_lock(&queue_lock);
    if (queue_tail)
        queue_tail->next = e;
    else
        queue_head = e;
    queue_tail = e;
    if (!dispatching) {
        pthread_t thread;
        dispatching = pthread_create(&thread, NULL, dispatch, NULL) == 0;
        if (dispatching)
            pthread_detach(thread);
    }
    pthread_mutex_unlock(&queue_lock);
}

static void set_state(ump_player *p, int state)
{
    p->state = state;
    post(p, MSG_STATE_CHANGED, 0, state);
}

/* libvlc's events, turned into UMP messages. */
static void on_vlc_event(const libvlc_event_t *event, void *data)
{
    ump_player *p = data;
    switch (event->type) {
    case libvlc_MediaPlayerPlaying:
        if (p->state != ST_PAUSED && p->seek_at_start > 0)
            post(p, SEEK_AT_START, p->seek_at_start, 0);
        set_state(p, ST_STARTED);
        break;
    case libvlc_MediaPlayerVout:
        if (event->u.media_player_vout.new_count > 0) {
            post(p, MSG_VIDEO_RENDERING_START, 0, 0);
            post(p, MSG_BUFFERING_END, 0, 0);
        }
        break;
    case libvlc_MediaPlayerPaused:
        set_state(p, ST_PAUSED);
        break;
    case libvlc_MediaPlayerStopped:
        /* A stop of a player that is not playing reports nothing. */
        if (p->state == ST_STARTED || p->state == ST_PAUSED)
            set_state(p, ST_STOPPED);
        break;
    case libvlc_MediaPlayerEndReached:
        post(p, MSG_STATE_CHANGED, 0, ST_COMPLETED);
        set_state(p, ST_STOPPED);
        break;
    case libvlc_MediaPlayerEncounteredError:
        p->state = ST_ERROR;
        p->last_error = ERR_OPEN_URL;
        post(p, MSG_STATE_ERROR, ERR_OPEN_URL, 0);
        break;
    }
}

/* Paths from the host may use Windows separators. */
static char *local_path(const char *path)
{
    char *copy = strdup(path ? path : "");
    for (char *c = copy; *c; c++)
        if (*c == '\\')
            *c = '/';
    return copy;
}

static libvlc_media_t *open_media(const char *source)
{
    if (strstr(source, "://"))
        return libvlc_media_new_location(vlc, source);
    char *path = local_path(source);
    libvlc_media_t *media = libvlc_media_new_path(vlc, path);
    free(path);
    return media;
}

EXPORT void *UMPAllocCreateOptions(void) { return calloc(1, 1); }
EXPORT int UMPAddCreateOpt(void *opts, const char *key, const char *value) { (void)opts; (void)key; (void)value; return 0; }
EXPORT void *UMPReleaseCreateOptions(void *opts) { free(opts); return NULL; }

EXPORT void *UMPCreatePlayer(int core, const int64_t *pid, void *opts)
{
    (void)core; (void)pid; (void)opts;
    pthread_once(&once, start_vlc);
    if (!vlc)
        return NULL;
    ump_player *p = calloc(1, sizeof *p);
    p->mp = libvlc_media_player_new(vlc);
    p->state = ST_IDLE;
    p->volume = 100;
    libvlc_video_set_mouse_input(p->mp, 0);
    libvlc_video_set_key_input(p->mp, 0);
    libvlc_event_manager_t *events = libvlc_media_player_event_manager(p->mp);
    const int types[] = { libvlc_MediaPlayerPlaying, libvlc_MediaPlayerVout, libvlc_MediaPlayerPaused,
                          libvlc_MediaPlayerStopped, libvlc_MediaPlayerEndReached, libvlc_MediaPlayerEncounteredError };
    for (size_t i = 0; i < sizeof types / sizeof *types; i++)
        libvlc_event_attach(events, types[i], on_vlc_event, p);
    return p;
}

static void stop_recording(ump_player *p)
{
    if (p->recorder) {
        libvlc_media_player_stop(p->recorder);
        libvlc_media_player_release(p->recorder);
        p->recorder = NULL;
    }
}

EXPORT void UMPReleasePlayer(void *handle)
{
    ump_player *p = handle;
    if (!p)
        return;
    stop_recording(p);
    libvlc_media_player_stop(p->mp);
    libvlc_media_player_release(p->mp);
    /* Drop what is still queued for this player, and wait out a callback in progress. */
    pthread_mutex_lock(&queue_lock);
    ump_event **link = &queue_head;
    queue_tail = NULL;
    while (*link) {
        if ((*link)->player == p) {
            ump_event *gone = *link;
            *link = gone->next;
            free(gone);
        } else {
            queue_tail = *link;
            link = &(*link)->next;
        }
    }
    pthread_mutex_unlock(&queue_lock);
    pthread_mutex_lock(&dispatch_lock);
    pthread_mutex_unlock(&dispatch_lock);
    free(p->source);
    free(p->device_folder);
    free(p->list);
    free(p);
}

EXPORT int UMPGetPlayerCore(void *handle) { (void)handle; return 1; }
EXPORT int UMPGetLastErr(void *handle) { return handle ? ((ump_player *)handle)->last_error : 0; }
EXPORT int64_t UMPGetChildPid(void *handle) { (void)handle; return 0; }

EXPORT void UMPSetRenderTarget(void *handle, void *hwnd)
{
    ump_player *p = handle;
    if (!p)
        return;
    p->xid = (uint32_t)(uintptr_t)hwnd;
    libvlc_media_player_set_xwindow(p->mp, p->xid);
}

EXPORT void UMPSetWindowSize(void *handle, int width, int height)
{
    ump_player *p = handle;
    if (p) {
        p->width = width;
        p->height = height;
    }
}

/* 0 keeps the picture's own aspect; any other mode fills the window. */
EXPORT void UMPSetScalingMode(void *handle, int mode)
{
    ump_player *p = handle;
    if (!p)
        return;
    char ratio[32];
    snprintf(ratio, sizeof ratio, "%d:%d", p->width, p->height);
    libvlc_video_set_aspect_ratio(p->mp, mode != 0 && p->width > 0 && p->height > 0 ? ratio : NULL);
}

EXPORT void UMPSetEventCallback(void *handle, void *userdata, ump_event_cb cb)
{
    ump_player *p = handle;
    if (p) {
        p->userdata = userdata;
        p->cb = cb;
    }
}

EXPORT void UMPSetOption(void *handle, const char *key, const char *value) { (void)handle; (void)key; (void)value; }

EXPORT void UMPSetIntOption(void *handle, const char *key, int64_t value)
{
    ump_player *p = handle;
    if (p && key && strcmp(key, "fp/player/seek-at-start") == 0)
        p->seek_at_start = value;
}

EXPORT int UMPSetDataSource(void *handle, const char *url)
{
    ump_player *p = handle;
    if (!p || !url)
        return -1;
    free(p->source);
    p->source = strdup(url);
    libvlc_media_t *media = open_media(url);
    if (!media)
        return -1;
    libvlc_media_player_set_media(p->mp, media);
    libvlc_media_release(media);
    return 0;
}

EXPORT int UMPPrepareAsync(void *handle)
{
    ump_player *p = handle;
    if (!p || !p->source)
        return -1;
    p->state = ST_PREPARING;
    return libvlc_media_player_play(p->mp);
}

EXPORT int UMPStart(void *handle)
{
    ump_player *p = handle;
    if (!p)
        return -1;
    if (p->state == ST_PAUSED) {
        libvlc_media_player_set_pause(p->mp, 0);
        return 0;
    }
    return libvlc_media_player_play(p->mp);
}

EXPORT int UMPPause(void *handle)
{
    ump_player *p = handle;
    if (!p)
        return -1;
    libvlc_media_player_set_pause(p->mp, 1);
    return 0;
}

EXPORT int UMPStop(void *handle)
{
    ump_player *p = handle;
    if (!p)
        return -1;
    stop_recording(p);
    libvlc_media_player_stop(p->mp);
    return 0;
}

EXPORT int UMPReset(void *handle)
{
    ump_player *p = handle;
    if (!p)
        return -1;
    UMPStop(p);
    free(p->source);
    p->source = NULL;
    p->state = ST_IDLE;
    return 0;
}

EXPORT int UMPSeekTo(void *handle, int64_t msec)
{
    ump_player *p = handle;
    if (!p)
        return -1;
    libvlc_media_player_set_time(p->mp, msec);
    return 0;
}

EXPORT void UMPSetSpeed(void *handle, float speed)
{
    if (handle)
        libvlc_media_player_set_rate(((ump_player *)handle)->mp, speed);
}

EXPORT int UMPStepPlay(void *handle)
{
    if (!handle)
        return -1;
    libvlc_media_player_next_frame(((ump_player *)handle)->mp);
    return 0;
}

EXPORT int UMPGetState(void *handle) { return handle ? ((ump_player *)handle)->state : ST_IDLE; }
EXPORT int UMPIsPlaying(void *handle) { return handle ? libvlc_media_player_is_playing(((ump_player *)handle)->mp) : 0; }
EXPORT int64_t UMPGetCurrentPosition(void *handle) { return handle ? libvlc_media_player_get_time(((ump_player *)handle)->mp) : 0; }
EXPORT int64_t UMPGetDuration(void *handle) { return handle ? libvlc_media_player_get_length(((ump_player *)handle)->mp) : 0; }

/* Volume 0..100; kept here as well, since a source without sound has no audio output to ask. */
EXPORT void UMPSetVolume(void *handle, float volume)
{
    ump_player *p = handle;
    if (!p)
        return;
    p->volume = volume;
    libvlc_audio_set_volume(p->mp, (int)volume);
}

EXPORT float UMPGetVolume(void *handle)
{
    ump_player *p = handle;
    if (!p)
        return 0;
    int volume = libvlc_audio_get_volume(p->mp);
    return volume >= 0 ? (float)volume : p->volume;
}

static int adjust_option(int attribute)
{
    switch (attribute) {
    case ATTR_CONTRAST: return libvlc_adjust_Contrast;
    case ATTR_SATURATION: return libvlc_adjust_Saturation;
    case ATTR_BRIGHTNESS: return libvlc_adjust_Brightness;
    case ATTR_HUE: return libvlc_adjust_Hue;
    default: return -1;
    }
}

EXPORT int UMPSetAttributes(void *handle, int attribute, float value)
{
    ump_player *p = handle;
    int option = adjust_option(attribute);
    if (!p || option < 0)
        return -1;
    libvlc_video_set_adjust_int(p->mp, libvlc_adjust_Enable, 1);
    libvlc_video_set_adjust_float(p->mp, option, value);
    return 0;
}

EXPORT float UMPGetAttributes(void *handle, int attribute)
{
    ump_player *p = handle;
    int option = adjust_option(attribute);
    return p && option >= 0 ? libvlc_video_get_adjust_float(p->mp, option) : 0;
}

/* Blur and hardware decoding have no libvlc switch for a running player: accepted, no effect. */
EXPORT int UMPOpenMipMap(void *handle) { (void)handle; return 0; }
EXPORT int UMPCloseMipMap(void *handle) { (void)handle; return 0; }
EXPORT int UMPOpenHWaccelAttributes(void *handle) { (void)handle; return 0; }
EXPORT int UMPCloseHWaccelAttributes(void *handle) { (void)handle; return 0; }

EXPORT int UMPTakeSnapshot(void *handle, const char *path)
{
    ump_player *p = handle;
    if (!p || !path)
        return -1;
    char *file = local_path(path);
    int result = libvlc_video_take_snapshot(p->mp, 0, file, 0, 0);
    free(file);
    return result;
}

/* A second player reads the source from the playing position (ms) and writes it, as H.264 in MP4,
 * to the file until it is stopped. A copy sent over UDP to the loopback discard port keeps it at
 * the playing pace (a file alone is written as fast as it can be read); the encoder holds no
 * frames back. */
static libvlc_media_player_t *start_recorder(const char *source, const char *path, int64_t from)
{
    char *file = local_path(path);
    char *sout = malloc(strlen(file) + 256);
    char start[64];
    sprintf(sout, ":sout=#transcode{vcodec=h264,venc=x264{tune=zerolatency},acodec=none}:duplicate{"
                  "dst=std{access=file,mux=mp4,dst='%s'},dst=std{access=udp,mux=ts,dst=127.0.0.1:9}}", file);
    snprintf(start, sizeof start, ":start-time=%.3f", from > 0 ? from / 1000.0 : 0.0);
    libvlc_media_t *media = open_media(source);
    libvlc_media_add_option(media, sout);
    libvlc_media_add_option(media, ":no-sout-all");
    libvlc_media_add_option(media, start);
    libvlc_media_player_t *recorder = libvlc_media_player_new_from_media(media);
    libvlc_media_release(media);
    free(sout);
    free(file);
    libvlc_media_player_play(recorder);
    return recorder;
}

EXPORT int UMPStartRecord(void *handle, const char *path)
{
    ump_player *p = handle;
    if (!p || !p->source || !path)
        return -1;
    stop_recording(p);
    p->recorder = start_recorder(p->source, path, libvlc_media_player_get_time(p->mp));
    return 0;
}

EXPORT int UMPStopRecord(void *handle)
{
    if (!handle)
        return -1;
    stop_recording(handle);
    return 0;
}

EXPORT int UMPSetTextWatermark(void *handle, const char *text, int corner, int color, int size)
{
    static const int positions[] = { 0, 4 | 1, 4 | 2, 8 | 1, 8 | 2 };
    static const int colors[] = { 0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF };
    ump_player *p = handle;
    if (!p || !text)
        return -1;
    libvlc_video_set_marquee_string(p->mp, libvlc_marquee_Text, text);
    libvlc_video_set_marquee_int(p->mp, libvlc_marquee_Position, corner >= 0 && corner < 5 ? positions[corner] : 0);
    libvlc_video_set_marquee_int(p->mp, libvlc_marquee_Color, color >= 0 && color < 5 ? colors[color] : 0xFFFFFF);
    libvlc_video_set_marquee_int(p->mp, libvlc_marquee_Size, size);
    libvlc_video_set_marquee_int(p->mp, libvlc_marquee_Enable, corner != 0);
    return 0;
}

EXPORT int UMPSetKeyIv(void *handle, const char *key, const char *iv) { (void)handle; (void)key; (void)iv; return 0; }

EXPORT int UMPSetUserInfo(void *handle, const char *app_id, const char *channel, const char *version,
                          const char *track_id, int upload)
{
    (void)handle; (void)app_id; (void)channel; (void)version; (void)track_id; (void)upload;
    return 0;
}

EXPORT float UMPGetFloatProperty(void *handle, int property, float dflt)
{
    (void)handle; (void)property;
    return dflt;
}

EXPORT int64_t UMPGetLongProperty(void *handle, int property, int64_t dflt)
{
    ump_player *p = handle;
    unsigned width = 0, height = 0;
    /* The picture's size, while there is a picture. */
    if (p && (p->state == ST_STARTED || p->state == ST_PAUSED) && (property == 20031 || property == 20032)
        && libvlc_video_get_size(p->mp, 0, &width, &height) == 0)
        return property == 20031 ? width : height;
    return dflt;
}

/* libValdeRen-pc-wrapper: the camera's SD card and intercom over P2P, a plain stand-in. The SD
 * card is a folder on this machine, the settings file's SDCardFolder (IniConfig/AppName.ini beside
 * this library), with a subfolder per device code that holds recordings named by their start,
 * yyyyMMdd-HHmmss.<ext>. Lists are computed from those files; a stream plays the recording that
 * holds the asked time through the player above. An unknown device reports the P2P error 40010,
 * a time that does not parse 10002. Voice talk keeps its state and reports it as events. */

enum { MSG_SDCARD_ERROR = 10, SD_PARSE_ERROR = 10002, SD_P2P_DISCONNECT = 40010 };
enum { VOD_PAUSE = 0x1, VOD_REPLAY = 0x2, VOD_KEY_FRAME = 0x4, VOD_TEARDOWN = 0x8, VOD_SEEK = 0x10 };
enum { VOICE_FAILED = -1, VOICE_SUCCEEDED = -2, VOICE_REQUESTING = -3, VOICE_IDLE = -4 };

static char *sdcard_folder(const char *device)
{
    Dl_info self;
    char path[4096], line[4096], folder[4096] = "";
    if (!device || !*device || strchr(device, '/') || !dladdr((void *)sdcard_folder, &self))
        return NULL;
    snprintf(path, sizeof path, "%s", self.dli_fname);
    char *slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? slash + 1 - path : 0), "IniConfig/AppName.ini");
    FILE *ini = fopen(path, "r");
    while (ini && fgets(line, sizeof line, ini))
        if (strncmp(line, "SDCardFolder=", 13) == 0)
            sscanf(line + 13, "%4095[^\r\n]", folder);
    if (ini)
        fclose(ini);
    snprintf(path, sizeof path, "%s/%s", folder, device);
    DIR *dir = *folder ? opendir(path) : NULL;
    if (!dir)
        return NULL;
    closedir(dir);
    return strdup(path);
}

/* "2026-12-13 10:15:00", "20261213101500" and the like: the first 14 digits, as seconds (UTC). */
static int parse_time(const char *text, time_t *out)
{
    char digits[15];
    int n = 0;
    for (; text && *text && n < 14; text++)
        if (*text >= '0' && *text <= '9')
            digits[n++] = *text;
    digits[n] = 0;
    struct tm tm = { 0 };
    if (n < 8 || sscanf(digits, "%4d%2d%2d%2d%2d%2d", &tm.tm_year, &tm.tm_mon, &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec) < 3)
        return -1;
    tm.tm_year -= 1900;
    tm.tm_mon -= 1;
    *out = timegm(&tm);
    return 0;
}

/* Calls back with each recording of the device's folder and its start, in name order. */
static void each_recording(ump_player *p, void (*visit)(void *, const char *, time_t), void *data)
{
    struct dirent **names;
    int count = scandir(p->device_folder, &names, NULL, alphasort);
    for (int i = 0; i < count; i++) {
        time_t begin;
        if (strlen(names[i]->d_name) > 15 && names[i]->d_name[8] == '-' && parse_time(names[i]->d_name, &begin) == 0)
            visit(data, names[i]->d_name, begin);
        free(names[i]);
    }
    if (count > 0)
        free(names);
}

struct find { time_t at; time_t begin; char name[256]; };

static void find_visit(void *data, const char *name, time_t begin)
{
    struct find *f = data;
    if (begin <= f->at) {
        f->begin = begin;
        snprintf(f->name, sizeof f->name, "%s", name);
    }
}

/* Plays the recording that holds the time, from that time. */
static void play_at(ump_player *p, const char *time_text)
{
    struct find f = { 0 };
    if (!p->device_folder) {
        post(p, MSG_SDCARD_ERROR, SD_P2P_DISCONNECT, 0);
        return;
    }
    if (parse_time(time_text, &f.at) != 0) {
        post(p, MSG_SDCARD_ERROR, SD_PARSE_ERROR, 0);
        return;
    }
    each_recording(p, find_visit, &f);
    if (!*f.name) {
        post(p, MSG_STATE_ERROR, ERR_OPEN_URL, 0);
        return;
    }
    char path[4096];
    snprintf(path, sizeof path, "%s/%s", p->device_folder, f.name);
    if (p->source && strcmp(p->source, path) == 0 && (p->state == ST_STARTED || p->state == ST_PAUSED)) {
        libvlc_media_player_set_time(p->mp, (f.at - f.begin) * 1000);
        return;
    }
    p->state = ST_PREPARING; /* replacing the stream is no stop */
    libvlc_media_player_stop(p->mp);
    UMPSetDataSource(p, path);
    p->seek_at_start = (f.at - f.begin) * 1000;
    UMPPrepareAsync(p);
}

EXPORT void *ValdeRen_create_SDCard(const char *device, int mode, void *hwnd, int decode)
{
    (void)mode; (void)decode;
    ump_player *p = UMPCreatePlayer(1, NULL, NULL);
    if (!p)
        return NULL;
    UMPSetRenderTarget(p, hwnd);
    p->device_folder = sdcard_folder(device);
    return p;
}

EXPORT void ValdeRen_SDCard_set_user_delagate(void *handle, void *userdata, void *delegate) { (void)handle; (void)userdata; (void)delegate; }

EXPORT void ValdeRen_SDCard_set_eventcallback(void *handle, void *userdata, device_event_cb cb)
{
    ump_player *p = handle;
    if (p) {
        p->userdata = userdata;
        p->device_cb = cb;
    }
}

EXPORT void ValdeRen_start_single_SDCard_stream(void *handle, const char *begin) { if (handle) play_at(handle, begin); }
EXPORT void ValdeRen_stop_SDCard_stream(void *handle) { UMPStop(handle); }
EXPORT void ValdeRen_destory_SDCard(void *handle) { UMPReleasePlayer(handle); }

EXPORT void ValdeRen_send_SDCard_vod_command(void *handle, int vod, const char *time_text)
{
    ump_player *p = handle;
    if (!p)
        return;
    switch (vod) {
    case VOD_PAUSE: UMPPause(p); break;
    case VOD_KEY_FRAME: UMPStart(p); break;
    case VOD_SEEK: play_at(p, time_text); break;
    case VOD_TEARDOWN: UMPStop(p); break;
    case VOD_REPLAY: libvlc_media_player_set_time(p->mp, 0); break;
    }
}

struct list { char *text; size_t length; time_t from, to; int by_day; };

static void list_visit(void *data, const char *name, time_t begin)
{
    struct list *l = data;
    char item[320];
    struct tm tm;
    if (begin < l->from || begin >= l->to)
        return;
    gmtime_r(&begin, &tm);
    if (l->by_day)
        strftime(item, sizeof item, "\"%Y-%m-%d\"", &tm);
    else {
        char at[32];
        strftime(at, sizeof at, "%Y-%m-%d %H:%M:%S", &tm);
        snprintf(item, sizeof item, "{\"beginTime\":\"%s\",\"file\":\"%s\"}", at, name);
    }
    if (l->by_day && strstr(l->text, item))
        return;
    l->text = realloc(l->text, l->length + strlen(item) + 3);
    l->length += sprintf(l->text + l->length, "%s%s", l->length > 1 ? "," : "", item);
}

/* A JSON array, owned here until the next list or the end of the card. */
static const char *list_recordings(ump_player *p, const char *date, int by_day)
{
    struct list l = { strdup("["), 1, 0, 0, by_day };
    time_t day;
    if (p->device_folder && parse_time(date, &day) == 0) {
        struct tm tm;
        gmtime_r(&day, &tm);
        tm.tm_hour = tm.tm_min = tm.tm_sec = 0;
        if (by_day) {
            tm.tm_mday = 1;
            l.from = timegm(&tm);
            tm.tm_mon += 1;
        } else {
            l.from = timegm(&tm);
            tm.tm_mday += 1;
        }
        l.to = timegm(&tm);
        each_recording(p, list_visit, &l);
    }
    strcat(l.text, "]");
    free(p->list);
    p->list = l.text;
    return p->list;
}

EXPORT const char *ValdeRen_request_SDCard_day_list(void *handle, const char *date) { return handle ? list_recordings(handle, date, 0) : NULL; }
EXPORT const char *ValdeRen_request_SDCard_list(void *handle, const char *date) { return handle ? list_recordings(handle, date, 1) : NULL; }

EXPORT void ValdeRen_start_record(void *handle, const char *path, int module) { (void)module; UMPStartRecord(handle, path); }
EXPORT void ValdeRen_stop_record(void *handle, int module) { (void)module; UMPStopRecord(handle); }
EXPORT void ValdeRen_take_snapshot(void *handle, const char *path, int module) { (void)module; UMPTakeSnapshot(handle, path); }
EXPORT void ValdeRen_set_volume(void *handle, float volume, int module) { (void)module; UMPSetVolume(handle, volume); }
EXPORT float ValdeRen_get_volume(void *handle, int module) { (void)module; return UMPGetVolume(handle); }
EXPORT int ValdeRen_get_player_states(void *handle, int module) { (void)module; return UMPGetState(handle); }
EXPORT int ValdeRen_isplaying(void *handle, int module) { (void)module; return UMPIsPlaying(handle); }
EXPORT int64_t ValdeRen_get_current_position(void *handle, int module) { (void)module; return UMPGetCurrentPosition(handle); }
EXPORT void ValdeRen_set_scaling_mode(void *handle, int mode, int module) { (void)module; UMPSetScalingMode(handle, mode); }

EXPORT int ValdeRen_set_window_size(void *handle, int width, int height, int module)
{
    (void)module;
    UMPSetWindowSize(handle, width, height);
    return 0;
}

typedef struct voice_talk {
    char *device;
    void *userdata;
    device_event_cb cb;
    int talking, device_index;
    float volume;
} voice_talk;

static void voice_event(voice_talk *v, int what)
{
    if (v->cb)
        v->cb(v, v->userdata, what, v->device_index, 0, v->device, NULL);
}

EXPORT void *ValdeRen_create_voice_talk(const char *device, int mode)
{
    (void)mode;
    voice_talk *v = calloc(1, sizeof *v);
    v->device = strdup(device ? device : "");
    v->volume = 100;
    return v;
}

EXPORT void ValdeRen_voice_talk_set_user_delagate(void *handle, void *userdata, void *delegate) { (void)handle; (void)userdata; (void)delegate; }

EXPORT void ValdeRen_voice_talk_set_eventcallback(void *handle, void *userdata, device_event_cb cb)
{
    voice_talk *v = handle;
    if (v) {
        v->userdata = userdata;
        v->cb = cb;
    }
}

/* Talk needs the device to be known: a device with a folder on the SD card. */
EXPORT void ValdeRen_start_voice_talk(void *handle)
{
    voice_talk *v = handle;
    char *folder = v ? sdcard_folder(v->device) : NULL;
    if (!v)
        return;
    voice_event(v, VOICE_REQUESTING);
    v->talking = folder != NULL;
    voice_event(v, v->talking ? VOICE_SUCCEEDED : VOICE_FAILED);
    free(folder);
}

EXPORT void ValdeRen_stop_voice_talk(void *handle)
{
    voice_talk *v = handle;
    if (v && v->talking) {
        v->talking = 0;
        voice_event(v, VOICE_IDLE);
    }
}

EXPORT void ValdeRen_destroy_voice_talk(void *handle)
{
    voice_talk *v = handle;
    if (v) {
        free(v->device);
        free(v);
    }
}

EXPORT const char *ValdeRen_get_voice_device(void *handle) { (void)handle; return "0:default microphone"; }
EXPORT void ValdeRen_set_voice_Device(void *handle, int index) { if (handle) ((voice_talk *)handle)->device_index = index; }
EXPORT void ValdeRen_set_voice_default_device(void *handle) { if (handle) ((voice_talk *)handle)->device_index = 0; }
EXPORT float ValdeRen_get_voice_volume(void *handle) { return handle ? ((voice_talk *)handle)->volume : -1; }
EXPORT void ValdeRen_set_voice_volume(void *handle, float volume) { if (handle) ((voice_talk *)handle)->volume = volume; }

/* The two calls of a patched libvlc that Debian's libvlc does not have, for 006's own libvlc
 * players: recording writes the playing source, from where it plays, to <path>/<name>.mp4 (a call
 * again stops it), and blur is not supported. */

typedef struct recording {
    libvlc_media_player_t *player, *recorder;
    struct recording *next;
} recording;

static recording *recordings;
static pthread_mutex_t recordings_lock = PTHREAD_MUTEX_INITIALIZER;

EXPORT int libvlc_video_toggle_record(libvlc_media_player_t *player, const char *path, const char *name)
{
    int result = 0;
    pthread_mutex_lock(&recordings_lock);
    recording **link = &recordings;
    while (*link && (*link)->player != player)
        link = &(*link)->next;
    if (*link) {
        recording *done = *link;
        *link = done->next;
        libvlc_media_player_stop(done->recorder);
        libvlc_media_player_release(done->recorder);
        free(done);
    } else {
        libvlc_media_t *media = libvlc_media_player_get_media(player);
        char *mrl = media ? libvlc_media_get_mrl(media) : NULL;
        if (mrl && path && name) {
            char file[4096];
            snprintf(file, sizeof file, "%s/%s.mp4", path, name);
            pthread_once(&once, start_vlc);
            recording *r = calloc(1, sizeof *r);
            r->player = player;
            r->recorder = start_recorder(mrl, file, libvlc_media_player_get_time(player));
            r->next = recordings;
            recordings = r;
        } else {
            result = -1;
        }
        free(mrl);
        if (media)
            libvlc_media_release(media);
    }
    pthread_mutex_unlock(&recordings_lock);
    return result;
}

EXPORT int libvlc_video_set_gaussianblur_int(libvlc_media_player_t *player, unsigned option, int value)
{
    (void)player; (void)option; (void)value;
    return -1;
}
