/* Stands in for the Windows user32.dll under Mono on Linux: a process-local window table
   (class name, title) plus the user32 functions the program P/Invokes. Strings are UTF-8. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#define WM_CLOSE 16

typedef struct { intptr_t h; char *cls; char *title; } window_t;
typedef struct { intptr_t h; int index; int value; } classlong_t;
typedef int (*enum_proc_t)(void *hwnd, intptr_t lParam);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static window_t *windows;
static int window_count, window_cap;
static classlong_t *classlongs;
static int classlong_count, classlong_cap;
static intptr_t next_handle = 0x10000;

static char *dup_str(const char *s)
{
    return strdup(s ? s : "");
}

static int find_window_index(intptr_t h)
{
    for (int i = 0; i < window_count; i++)
        if (windows[i].h == h)
            return i;
    return -1;
}

static int copy_out(const char *s, char *buf, int max)
{
    if (!buf || max <= 0)
        return 0;
    int len = (int)strlen(s);
    if (len > max - 1) {
        len = max - 1;
        while (len > 0 && ((unsigned char)s[len] & 0xC0) == 0x80)
            len--;
    }
    memcpy(buf, s, len);
    buf[len] = 0;
    return len;
}

void *StubCreateWindow(const char *cls, const char *title)
{
    pthread_mutex_lock(&lock);
    if (window_count == window_cap) {
        window_cap = window_cap ? window_cap * 2 : 16;
        windows = realloc(windows, window_cap * sizeof(window_t));
    }
    window_t *w = &windows[window_count++];
    w->h = next_handle++;
    w->cls = dup_str(cls);
    w->title = dup_str(title);
    intptr_t h = w->h;
    pthread_mutex_unlock(&lock);
    return (void *)h;
}

intptr_t SendMessage(void *hwnd, int msg, int wParam, intptr_t lParam)
{
    (void)wParam;
    (void)lParam;
    if (msg != WM_CLOSE)
        return 0;
    pthread_mutex_lock(&lock);
    int i = find_window_index((intptr_t)hwnd);
    if (i >= 0) {
        free(windows[i].cls);
        free(windows[i].title);
        windows[i] = windows[--window_count];
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int EnumWindows(enum_proc_t callback, intptr_t lParam)
{
    pthread_mutex_lock(&lock);
    int n = window_count;
    intptr_t *handles = malloc((n ? n : 1) * sizeof(intptr_t));
    for (int i = 0; i < n; i++)
        handles[i] = windows[i].h;
    pthread_mutex_unlock(&lock);

    for (int i = 0; i < n; i++) {
        pthread_mutex_lock(&lock);
        int alive = find_window_index(handles[i]) >= 0;
        pthread_mutex_unlock(&lock);
        if (alive && !callback((void *)handles[i], lParam))
            break;
    }
    free(handles);
    return 1;
}

void *FindWindow(const char *cls, const char *title)
{
    intptr_t h = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < window_count; i++) {
        if ((!cls || strcmp(cls, windows[i].cls) == 0) && (!title || strcmp(title, windows[i].title) == 0)) {
            h = windows[i].h;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return (void *)h;
}

static int get_string(void *hwnd, char *buf, int max, int want_class)
{
    int len = 0;
    pthread_mutex_lock(&lock);
    int i = find_window_index((intptr_t)hwnd);
    if (i >= 0)
        len = copy_out(want_class ? windows[i].cls : windows[i].title, buf, max);
    else if (buf && max > 0)
        buf[0] = 0;
    pthread_mutex_unlock(&lock);
    return len;
}

int GetClassName(void *hwnd, char *buf, int max)
{
    return get_string(hwnd, buf, max, 1);
}

int GetWindowText(void *hwnd, char *buf, int max)
{
    return get_string(hwnd, buf, max, 0);
}

int GetClassLong(void *hwnd, int index)
{
    int value = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < classlong_count; i++) {
        if (classlongs[i].h == (intptr_t)hwnd && classlongs[i].index == index) {
            value = classlongs[i].value;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return value;
}

int SetClassLong(void *hwnd, int index, int newValue)
{
    int old = 0;
    pthread_mutex_lock(&lock);
    int i;
    for (i = 0; i < classlong_count; i++)
        if (classlongs[i].h == (intptr_t)hwnd && classlongs[i].index == index)
            break;
    if (i == classlong_count) {
        if (classlong_count == classlong_cap) {
            classlong_cap = classlong_cap ? classlong_cap * 2 : 16;
            classlongs = realloc(classlongs, classlong_cap * sizeof(classlong_t));
        }
        classlongs[classlong_count].h = (intptr_t)hwnd;
        classlongs[classlong_count].index = index;
        classlongs[classlong_count].value = 0;
        classlong_count++;
    }
    old = classlongs[i].value;
    classlongs[i].value = newValue;
    pthread_mutex_unlock(&lock);
    return old;
}

int ReleaseCapture(void)
{
    return 1;
}
