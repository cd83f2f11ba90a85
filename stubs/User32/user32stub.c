/* Stand-in for the Windows user32 functions the program calls (user32.dll is mapped to this library under Mono). */
#include <pthread.h>
#include <stdint.h>

#define MAX_NOTIFY 16

static void *notify_windows[MAX_NOTIFY];
static pthread_mutex_t notify_lock = PTHREAD_MUTEX_INITIALIZER;

/* Remembers the window that asks for device notifications; the handle is its slot number + 1. */
void *RegisterDeviceNotification(void *hwnd, void *filter, unsigned int flags)
{
    intptr_t handle = 0;
    int i;
    pthread_mutex_lock(&notify_lock);
    for (i = 0; i < MAX_NOTIFY && handle == 0; i++)
    {
        if (notify_windows[i] == 0)
        {
            notify_windows[i] = hwnd;
            handle = i + 1;
        }
    }
    pthread_mutex_unlock(&notify_lock);
    return (void *)handle;
}

int UnregisterDeviceNotification(void *handle)
{
    intptr_t i = (intptr_t)handle - 1;
    if (i < 0 || i >= MAX_NOTIFY)
    {
        return 0;
    }
    pthread_mutex_lock(&notify_lock);
    notify_windows[i] = 0;
    pthread_mutex_unlock(&notify_lock);
    return 1;
}

/* For the Tub stand-in: the windows that registered, so it can send them WM_DEVICECHANGE. */
int StubGetNotificationWindows(void **out, int max)
{
    int i, n = 0;
    pthread_mutex_lock(&notify_lock);
    for (i = 0; i < MAX_NOTIFY && n < max; i++)
    {
        if (notify_windows[i] != 0)
        {
            out[n++] = notify_windows[i];
        }
    }
    pthread_mutex_unlock(&notify_lock);
    return n;
}
