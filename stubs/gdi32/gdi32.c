/*
 * gdi32 stand-in: GetDeviceCaps from Windows' gdi32.dll, which the editor's
 * "Get crop image background" calls (EditorForm GetWindowsScreenScalingFactor) to learn the
 * screen's scaling as DESKTOPVERTRES / VERTRES. Mono maps gdi32.dll to libgdiplus, which has no
 * GetDeviceCaps, so ASCADA.exe.config (from App.config) maps just this function here.
 *
 * Answers as a screen with no scaling: VERTRES (10) and DESKTOPVERTRES (117) both give the X
 * screen's height, read once from $DISPLAY through libX11 (loaded with dlopen, so no X headers are
 * needed to build); without a display, a fixed 1080. Only their ratio (1.0) matters to the caller.
 * HORZRES (8) and DESKTOPHORZRES (118) give the width (fixed 1920 without a display),
 * LOGPIXELSX/Y (88/90) 96, BITSPIXEL (12) 24, PLANES (14) 1; any other index 0.
 * The hdc is not looked at.
 *
 * Build: gcc -shared -fPIC -O2 -o libgdi32stub.so gdi32.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>

enum { HORZRES = 8, VERTRES = 10, BITSPIXEL = 12, PLANES = 14, LOGPIXELSX = 88, LOGPIXELSY = 90,
       DESKTOPVERTRES = 117, DESKTOPHORZRES = 118 };

static int screen_width = 1920, screen_height = 1080, screen_read;

static void read_screen(void)
{
    if (screen_read) { return; }
    screen_read = 1;
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY | RTLD_LOCAL);
    if (!x11) { return; }
    void *(*open_display)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
    int (*default_screen)(void *) = (int (*)(void *))dlsym(x11, "XDefaultScreen");
    int (*display_width)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayWidth");
    int (*display_height)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayHeight");
    int (*close_display)(void *) = (int (*)(void *))dlsym(x11, "XCloseDisplay");
    if (open_display && default_screen && display_width && display_height && close_display)
    {
        void *display = open_display(0);
        if (display)
        {
            int screen = default_screen(display);
            int width = display_width(display, screen), height = display_height(display, screen);
            if (width > 0 && height > 0) { screen_width = width; screen_height = height; }
            close_display(display);
        }
    }
    /* libX11 stays loaded: Mono's Windows Forms uses it anyway. */
}

int GetDeviceCaps(void *hdc, int index)
{
    (void)hdc;
    switch (index)
    {
    case VERTRES:
    case DESKTOPVERTRES:
        read_screen();
        return screen_height;
    case HORZRES:
    case DESKTOPHORZRES:
        read_screen();
        return screen_width;
    case LOGPIXELSX:
    case LOGPIXELSY:
        return 96;
    case BITSPIXEL:
        return 24;
    case PLANES:
        return 1;
    default:
        return 0;
    }
}
