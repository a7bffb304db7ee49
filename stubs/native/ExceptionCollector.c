/* Stand-in for ExceptionCollector\host.dll (README, "Stand-ins"), the hang and crash dump plug-in
 * of 005's ExceptionCollector: a plain stand-in. The hang monitor calls its check callback every
 * checkFreq milliseconds while it runs; crash_now writes a dump file (a text naming the process
 * and time) into the crash monitor's folder and reports it through the crash callback. The pipe
 * and folder names of the crash monitor arrive as UTF-16, as the callers pass them. */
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

static pthread_t hang_thread;
static volatile int hang_running;
static int check_every_ms;
static check_cb on_check;
static crash_cb on_crash;
static char crash_folder[4096];

static void *hang_loop(void *unused)
{
    (void)unused;
    while (hang_running) {
        usleep((useconds_t)check_every_ms * 1000);
        if (hang_running && on_check)
            on_check();
    }
    return NULL;
}

EXPORT int init_hang_plugin(int64_t pid, const char *pipe, const char *path, unsigned char dump_type, int timeout,
                            int check_freq, int dump_times, timeout_cb timeout_callback, check_cb check_callback)
{
    (void)pid; (void)pipe; (void)path; (void)dump_type; (void)timeout; (void)dump_times; (void)timeout_callback;
    if (hang_running)
        return -1;
    check_every_ms = check_freq > 0 ? check_freq : 1000;
    on_check = check_callback;
    hang_running = 1;
    return pthread_create(&hang_thread, NULL, hang_loop, NULL) == 0 ? 0 : -1;
}

EXPORT int stop_hang_plugin(void)
{
    if (!hang_running)
        return -1;
    hang_running = 0;
    pthread_join(hang_thread, NULL);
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
    snprintf(file, sizeof file, "%s/crash-%d-%ld.dmp", *crash_folder ? crash_folder : ".", (int)getpid(), (long)time(NULL));
    FILE *dump = fopen(file, "w");
    if (dump) {
        fprintf(dump, "crash dump of process %d at %ld\n", (int)getpid(), (long)time(NULL));
        fclose(dump);
    }
    size_t i = 0;
    for (; file[i] && i < sizeof wide / sizeof *wide - 1; i++)
        wide[i] = (unsigned char)file[i];
    wide[i] = 0;
    on_crash(wide, dump != NULL, "crash_now");
    return 0;
}
