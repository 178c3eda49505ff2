/*
 * Stand-in for Windows' user32, which Mono lacks: the three functions EPOD's NativeMethods imports.
 * RegisterWindowMessage gives each name one id in 0xC000-0xFFFF, the same in every process, as
 * Windows does for registered messages. SendMessage and PostMessage have no other process's
 * window to reach here (Mono's windows are X11 windows, not user32 ones), so they deliver nothing
 * and answer 0 and FALSE, as user32 does for a window handle it does not know.
 */
#include <stdint.h>

int RegisterWindowMessage(const char *name)
{
    uint32_t hash = 2166136261u;
    while (*name)
    {
        hash = (hash ^ (unsigned char)*name++) * 16777619u;
    }
    return 0xC000 + (int)(hash % 0x4000);
}

int SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    return 0;
}

int PostMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    return 0;
}
