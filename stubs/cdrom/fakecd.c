/*
 * Stand-in for a CD drive holding a data disc (these machines have no CD drive and no ISO 9660
 * file system). Loaded with LD_PRELOAD, it makes statfs/statfs64 report the ISO 9660 type for the
 * one mount point named by TAKECOVERS_CDROM, so Mono's DriveInfo takes that mount point for a
 * ready CD drive. mount-disc.sh builds it and bind-mounts a folder there as the disc.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <sys/vfs.h>

#define ISO9660_TYPE 0x9660

static int is_disc(const char *path) {
    const char *disc = getenv("TAKECOVERS_CDROM");
    size_t n;
    if (disc == NULL || path == NULL)
        return 0;
    n = strlen(disc);
    while (n > 1 && disc[n - 1] == '/')
        n--;
    return strncmp(path, disc, n) == 0 && (path[n] == '\0' || strcmp(path + n, "/") == 0);
}

int statfs(const char *path, struct statfs *buf) {
    static int (*real)(const char *, struct statfs *);
    int r;
    if (real == NULL)
        real = (int (*)(const char *, struct statfs *))dlsym(RTLD_NEXT, "statfs");
    r = real(path, buf);
    if (r == 0 && is_disc(path))
        buf->f_type = ISO9660_TYPE;
    return r;
}

int statfs64(const char *path, struct statfs64 *buf) {
    static int (*real)(const char *, struct statfs64 *);
    int r;
    if (real == NULL)
        real = (int (*)(const char *, struct statfs64 *))dlsym(RTLD_NEXT, "statfs64");
    r = real(path, buf);
    if (r == 0 && is_disc(path))
        buf->f_type = ISO9660_TYPE;
    return r;
}
