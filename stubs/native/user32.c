/*
 * Stand-in for Windows' user32.dll GetLastInputInfo (the till's idle time before the waiting screen), built into
 * libuser32.so by stubs/Stubs.csproj and mapped with <dllmap dll="user32.dll">. It gives the time of the last
 * keyboard or mouse input under X from the MIT-SCREEN-SAVER extension (libXss), on the monotonic millisecond clock
 * that mono's Environment.TickCount counts. Without a display or the extension it returns 0 (false).
 */
#include <stdint.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *plii) {
    static Display *dpy;
    static XScreenSaverInfo *info;
    int olay, hata;
    struct timespec ts;
    if (!dpy && !(dpy = XOpenDisplay(NULL))) return 0;
    if (!info && (!XScreenSaverQueryExtension(dpy, &olay, &hata) || !(info = XScreenSaverAllocInfo()))) return 0;
    if (!XScreenSaverQueryInfo(dpy, DefaultRootWindow(dpy), info)) return 0;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    plii->dwTime = (uint32_t)((int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000 - (int64_t)info->idle);
    return 1;
}
