/* Stand-in for kernel32's LoadLibrary where Windows is not the host, so that Win32.LoadLibrary finds
   the ID card reader's library (built by Province.Game.csproj with gcc into the output folder as
   libloadlibrary.so; Province.Game.dll.config maps LoadLibrary here and GetProcAddress and
   FreeLibrary to dlsym and dlclose). As on Windows, a bare name is looked for first in the
   program's folder (the folder of this library): as named, then as the shared library lib<name>.so
   that stands in for <name>.dll; then where dlopen looks. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

void *LoadLibrary(const char *FileName)
{
    Dl_info info;
    const char *slash, *dot;
    char path[8192];
    void *handle;
    int dir, name;

    if (strchr(FileName, '/') == NULL && dladdr((void *)LoadLibrary, &info)
        && (slash = strrchr(info.dli_fname, '/')) != NULL) {
        dir = (int)(slash - info.dli_fname) + 1;
        snprintf(path, sizeof path, "%.*s%s", dir, info.dli_fname, FileName);
        if ((handle = dlopen(path, RTLD_NOW)) != NULL)
            return handle;
        dot = strrchr(FileName, '.');
        name = dot != NULL && strcasecmp(dot, ".dll") == 0 ? (int)(dot - FileName) : (int)strlen(FileName);
        snprintf(path, sizeof path, "%.*slib%.*s.so", dir, info.dli_fname, name, FileName);
        if ((handle = dlopen(path, RTLD_NOW)) != NULL)
            return handle;
    }
    return dlopen(FileName, RTLD_NOW);
}
