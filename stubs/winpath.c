/* Stand-in for Windows' path handling in native libraries. On Windows `\` separates folders in
 * every file call; here MONO_IOMAP maps it only in Mono's own calls, so libgdiplus (Image.FromFile
 * opens a tile with fopen, Image.Save writes the TIFF through libtiff's open) gets the program's
 * `...\temp\<id>\<z>\<x>\<y>.png` as one file name. Preloaded into the mono process, this wraps
 * fopen, fopen64, open and open64, turns every `\` in the path into `/` and calls the real one.
 *   gcc -shared -fPIC -o stubs/bin/winpath.so stubs/winpath.c -ldl
 *   env LD_PRELOAD=stubs/bin/winpath.so mono ... */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/types.h>

/* 「\」を「/」にした写しを buf に作って返す。「\」がなければ元のまま */
static const char *slashes(const char *path, char *buf)
{
    size_t i;
    if (path == NULL || strchr(path, '\\') == NULL || strlen(path) >= PATH_MAX)
        return path;
    for (i = 0; path[i] != '\0'; i++)
        buf[i] = path[i] == '\\' ? '/' : path[i];
    buf[i] = '\0';
    return buf;
}

/* 本物の関数(name)を、「\」を「/」にしたパスで呼ぶ */
static FILE *real_fopen(const char *name, const char *path, const char *mode)
{
    FILE *(*real)(const char *, const char *) = dlsym(RTLD_NEXT, name);
    char buf[PATH_MAX];
    return real(slashes(path, buf), mode);
}

/* 作成のときだけ三つ目の引数(mode)がある */
static int real_open(const char *name, const char *path, int flags, va_list ap)
{
    int (*real)(const char *, int, ...) = dlsym(RTLD_NEXT, name);
    char buf[PATH_MAX];
    mode_t mode = (flags & O_CREAT) || (flags & O_TMPFILE) == O_TMPFILE ? va_arg(ap, mode_t) : 0;
    return real(slashes(path, buf), flags, mode);
}

FILE *fopen(const char *path, const char *mode)
{
    return real_fopen("fopen", path, mode);
}

FILE *fopen64(const char *path, const char *mode)
{
    return real_fopen("fopen64", path, mode);
}

int open(const char *path, int flags, ...)
{
    va_list ap;
    int fd;
    va_start(ap, flags);
    fd = real_open("open", path, flags, ap);
    va_end(ap);
    return fd;
}

int open64(const char *path, int flags, ...)
{
    va_list ap;
    int fd;
    va_start(ap, flags);
    fd = real_open("open64", path, flags, ap);
    va_end(ap);
    return fd;
}
