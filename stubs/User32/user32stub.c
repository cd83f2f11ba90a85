/* Stand-in for the Windows user32 functions the program calls (user32.dll is mapped to this library under Mono). */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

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

/* The raw input devices GetRawInputDeviceList and GetRawInputDeviceInfo report: the managed half (RawInput) lists
   them here, and takes a slot off the list with a null name. */
#define MAX_DEVICES 4
#define RIDI_DEVICENAME 0x20000007
#define RID_INPUT 0x10000003

static struct { void *handle; int type; char name[128]; } devices[MAX_DEVICES];
static pthread_mutex_t device_lock = PTHREAD_MUTEX_INITIALIZER;

void StubSetRawInputDevice(int slot, void *handle, int type, const char *name)
{
    pthread_mutex_lock(&device_lock);
    devices[slot].handle = name ? handle : 0;
    devices[slot].type = type;
    snprintf(devices[slot].name, sizeof devices[slot].name, "%s", name ? name : "");
    pthread_mutex_unlock(&device_lock);
}

unsigned int GetRawInputDeviceList(void *list, unsigned int *count, unsigned int size)
{
    unsigned int n = 0;
    int i;
    pthread_mutex_lock(&device_lock);
    for (i = 0; i < MAX_DEVICES; i++)
    {
        if (devices[i].handle == 0)
        {
            continue;
        }
        if (list != 0 && n < *count)
        {
            memcpy((char *)list + n * size, &devices[i].handle, sizeof(void *));
            memcpy((char *)list + n * size + sizeof(void *), &devices[i].type, sizeof(int));
        }
        n++;
    }
    pthread_mutex_unlock(&device_lock);
    if (list == 0 || n > *count)
    {
        *count = n;
        return list == 0 ? 0 : (unsigned int)-1;
    }
    return n;
}

unsigned int GetRawInputDeviceInfo(void *device, unsigned int command, void *data, unsigned int *size)
{
    unsigned int result = (unsigned int)-1, need;
    int i;
    pthread_mutex_lock(&device_lock);
    for (i = 0; i < MAX_DEVICES; i++)
    {
        if (devices[i].handle == 0 || devices[i].handle != device || command != RIDI_DEVICENAME)
        {
            continue;
        }
        need = strlen(devices[i].name) + 1;
        if (data == 0 || *size < need)
        {
            *size = need;
            result = data == 0 ? 0 : (unsigned int)-1;
        }
        else
        {
            memcpy(data, devices[i].name, need);
            result = need;
        }
    }
    pthread_mutex_unlock(&device_lock);
    return result;
}

/* The handle in WM_INPUT's lParam points at the RAWINPUT itself, made by the managed half; its dwSize says how long. */
unsigned int GetRawInputData(void *raw, unsigned int command, void *data, unsigned int *size, unsigned int header_size)
{
    unsigned int need;
    if (raw == 0 || command != RID_INPUT)
    {
        return (unsigned int)-1;
    }
    memcpy(&need, (char *)raw + 4, sizeof need);
    if (data == 0)
    {
        *size = need;
        return 0;
    }
    if (*size < need)
    {
        return (unsigned int)-1;
    }
    memcpy(data, raw, need);
    return need;
}

/* Calls a static method of the managed half (the class RawInput in SimulatedController.dll, which Mono finds beside the
   program) on the calling thread through Mono's embedding API, and returns its int result (0 if it threw). */
static int call_managed(const char *name, void **args, int argc)
{
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*load)(const char *, void *) = dlsym(RTLD_DEFAULT, "mono_assembly_load_with_partial_name");
    void *(*get_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*get_method)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *(*unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
    void *assembly, *klass, *method, *result, *exc = 0;
    if (domain_get == 0 || domain_get() == 0 || (assembly = load("SimulatedController", 0)) == 0)
    {
        return 0;
    }
    klass = class_from_name(get_image(assembly), "SimulatedController", "RawInput");
    method = klass ? get_method(klass, name, argc) : 0;
    result = method ? invoke(method, 0, args, &exc) : 0;
    return result && exc == 0 ? *(int *)unbox(result) : 0;
}

int RegisterRawInputDevices(void *list, unsigned int count, unsigned int size)
{
    void *args[] = { &list, &count, &size };
    return call_managed("Register", args, 3);
}

unsigned int SendInput(unsigned int count, void *inputs, int size)
{
    void *args[] = { &count, &inputs, &size };
    return call_managed("SendInput", args, 3);
}

intptr_t SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    void *args[] = { &hwnd, &msg, &wparam, &lparam };
    return call_managed("SendMessage", args, 4);
}
