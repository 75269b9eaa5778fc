/* Stand-in for the desktop's URL handler (xdg-open), for Debian's Mono 6.8.
 *
 * Mono's Process.Start(url) runs the URL as a program: it looks for a file named by the working
 * directory and the URL, and when there is none it gives up before it tries xdg-open (its
 * ShellExecuteEx returns once that first try has failed). Preloaded into Mono (LD_PRELOAD), this
 * library makes such a path name the program in $BROWSER, so that Mono starts that program with the
 * URL as its argument. Every other path, and every path while $BROWSER is unset, is left alone. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

/* The URL that a path ends in: the path itself, or what follows the working directory. */
static const char *url_of(const char *path)
{
    const char *p;
    if (path == NULL || getenv("BROWSER") == NULL)
        return NULL;
    if (strncmp(path, "http://", 7) == 0 || strncmp(path, "https://", 8) == 0)
        return path;
    p = strstr(path, "/http://");
    if (p == NULL)
        p = strstr(path, "/https://");
    return p == NULL ? NULL : p + 1;
}

static const char *resolve(const char *path)
{
    return url_of(path) ? getenv("BROWSER") : path;
}

int access(const char *path, int mode)
{
    int (*real)(const char *, int) = dlsym(RTLD_NEXT, "access");
    return real(resolve(path), mode);
}

int stat(const char *path, struct stat *buf)
{
    int (*real)(const char *, struct stat *) = dlsym(RTLD_NEXT, "stat");
    return real(resolve(path), buf);
}

int open(const char *path, int flags, ...)
{
    int (*real)(const char *, int, ...) = dlsym(RTLD_NEXT, "open");
    mode_t mode = 0;
    if (flags & O_CREAT) {
        va_list ap;
        va_start(ap, flags);
        mode = va_arg(ap, mode_t);
        va_end(ap);
    }
    return real(resolve(path), flags, mode);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    int (*real)(const char *, char *const[], char *const[]) = dlsym(RTLD_NEXT, "execve");
    const char *url = url_of(path);
    if (url != NULL) {
        char *const args[] = { getenv("BROWSER"), (char *)url, NULL };
        return real(args[0], args, envp);
    }
    return real(path, argv, envp);
}
