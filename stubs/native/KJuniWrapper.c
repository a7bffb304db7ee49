/* Stand-in for libKJuni-pc-wrapper (README, "Stand-ins"): the device SDK's start-up calls that
 * TalraLio.KJuniSdk binds. A plain stand-in: it keeps the log configuration and the callbacks it
 * is given, reports its start through the log callback and counts the child processes it is asked
 * for; it starts no process, so no child ever terminates. */
#include <stdint.h>
#include <stdio.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct kjuni_config {
    int default_num, max_num, per_num;
    const char *log_path;
} kjuni_config;

typedef void (*child_terminated_cb)(int64_t pid, int reason);
typedef void (*log_cb)(int level, const char *message);

static child_terminated_cb on_child_terminated;
static log_cb on_log;
static int processes;

EXPORT int KJuni_initialize(const kjuni_config *config)
{
    if (!config)
        return -1;
    char line[512];
    snprintf(line, sizeof line, "KJuni stand-in initialised: logs %s, default %d, max %d, %d per write",
             config->log_path ? config->log_path : "", config->default_num, config->max_num, config->per_num);
    if (on_log)
        on_log(0, line);
    return 0;
}

EXPORT int KJuni_add_child_terminated_callback(child_terminated_cb cb)
{
    on_child_terminated = cb;
    return 0;
}

EXPORT int KJuni_set_log_callback(log_cb cb)
{
    on_log = cb;
    return 0;
}

EXPORT int KJuni_add_process(int count)
{
    processes += count;
    return processes;
}
