/* Stand-in for ExceptionCollector\host.dll (README, "Stand-ins"), the hang and crash dump plug-in
 * of 005's ExceptionCollector: a plain stand-in. The hang monitor calls its check callback every
 * checkFreq milliseconds while it runs; when a check has not come back within the timeout, it writes
 * a dump file (a text naming the process and time) into the monitor's folder and reports it through
 * the timeout callback, at most dumpTimes times. crash_now writes such a file into the crash
 * monitor's folder and reports it through the crash callback. The pipe and folder names of the
 * crash monitor arrive as UTF-16, as the callers pass them. Stopping never waits on a thread that
 * may be inside a callback: the monitor's threads end by themselves once it is stopped. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

typedef void (*timeout_cb)(const char *file, const char *path, const char *time);
typedef void (*check_cb)(void);
typedef void (*crash_cb)(const uint16_t *file, int success, const char *stack);

/* A monitor runs while its generation is the current one; starting and stopping change it. */
static volatile int hang_generation;
static volatile int hang_running;
static int check_every_ms, timeout_ms, dumps_left;
static volatile int64_t check_started_ms;
static char hang_folder[4096];
static check_cb on_check;
static timeout_cb on_timeout;
static crash_cb on_crash;
static char crash_folder[4096];

static int64_t now_ms(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (int64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000;
}

/* Writes a dump file into the folder; file receives its path. Returns whether it was written. */
static int write_dump(const char *folder, const char *kind, char *file, size_t size)
{
    static int count;
    snprintf(file, size, "%s/%s-%d-%ld-%d.dmp", *folder ? folder : ".", kind, (int)getpid(), (long)time(NULL),
             __atomic_add_fetch(&count, 1, __ATOMIC_SEQ_CST));
    FILE *dump = fopen(file, "w");
    if (!dump)
        return 0;
    fprintf(dump, "%s dump of process %d at %ld\n", kind, (int)getpid(), (long)time(NULL));
    fclose(dump);
    return 1;
}

static void spawn(void *(*run)(void *), void *data)
{
    pthread_t thread;
    if (pthread_create(&thread, NULL, run, data) == 0)
        pthread_detach(thread);
}

static void *run_check(void *data)
{
    int generation = (int)(intptr_t)data;
    if (generation == hang_generation && on_check)
        on_check();
    if (generation == hang_generation)
        check_started_ms = 0;
    return NULL;
}

typedef struct hang_report {
    char file[4200], created[32];
} hang_report;

static void *run_report(void *data)
{
    hang_report *report = data;
    on_timeout(strrchr(report->file, '/') + 1, hang_folder, report->created);
    free(report);
    return NULL;
}

/* Starts a check every checkFreq ms while none is under way, and reports each check that has not
 * come back within the timeout once, while dumps are left. It never calls back itself (the runtime
 * would then wait for it at exit): checks and reports run on threads of their own. */
static void *hang_monitor(void *data)
{
    int generation = (int)(intptr_t)data;
    int64_t reported = 0;
    for (;;) {
        usleep((useconds_t)check_every_ms * 1000);
        if (generation != hang_generation)
            return NULL;
        int64_t started = check_started_ms;
        if (!started) {
            check_started_ms = now_ms();
            spawn(run_check, data);
        } else if (started != reported && dumps_left > 0 && now_ms() - started >= timeout_ms) {
            reported = started;
            dumps_left--;
            hang_report *report = malloc(sizeof *report);
            time_t now = time(NULL);
            strftime(report->created, sizeof report->created, "%Y-%m-%d %H:%M:%S", localtime(&now));
            if (write_dump(hang_folder, "hang", report->file, sizeof report->file) && on_timeout)
                spawn(run_report, report);
            else
                free(report);
        }
    }
}

EXPORT int init_hang_plugin(int64_t pid, const char *pipe, const char *path, unsigned char dump_type, int timeout,
                            int check_freq, int dump_times, timeout_cb timeout_callback, check_cb check_callback)
{
    (void)pid; (void)pipe; (void)dump_type;
    if (hang_running)
        return -1;
    check_every_ms = check_freq > 0 ? check_freq : 1000;
    timeout_ms = timeout;
    dumps_left = dump_times;
    snprintf(hang_folder, sizeof hang_folder, "%s", path ? path : "");
    check_started_ms = 0;
    on_check = check_callback;
    on_timeout = timeout_callback;
    hang_running = 1;
    pthread_t monitor;
    if (pthread_create(&monitor, NULL, hang_monitor, (void *)(intptr_t)__atomic_add_fetch(&hang_generation, 1, __ATOMIC_SEQ_CST)) != 0)
        return -1;
    pthread_detach(monitor);
    return 0;
}

EXPORT int stop_hang_plugin(void)
{
    if (!hang_running)
        return -1;
    hang_running = 0;
    __atomic_add_fetch(&hang_generation, 1, __ATOMIC_SEQ_CST);
    return 0;
}

EXPORT int init_crash_plugin(const uint16_t *pipe, const uint16_t *path, crash_cb callback)
{
    (void)pipe;
    size_t n = 0;
    for (; path && path[n] && n < sizeof crash_folder - 1; n++)
        crash_folder[n] = (char)path[n];
    crash_folder[n] = 0;
    on_crash = callback;
    return callback ? 0 : -1;
}

EXPORT int stop_crash_plugin(void)
{
    on_crash = NULL;
    return 0;
}

EXPORT int crash_now(void)
{
    if (!on_crash)
        return -1;
    char file[4200];
    uint16_t wide[4200];
    int written = write_dump(crash_folder, "crash", file, sizeof file);
    size_t i = 0;
    for (; file[i] && i < sizeof wide / sizeof *wide - 1; i++)
        wide[i] = (unsigned char)file[i];
    wide[i] = 0;
    on_crash(wide, written, "crash_now");
    return 0;
}
