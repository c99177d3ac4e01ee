/* Stand-in for the four user32.dll functions that ScreensaverForm's preview constructor calls
 * (SetParent, GetWindowLong, SetWindowLong, GetClientRect), doing their work on X windows for
 * Mono's X11 driver, where a form's Handle is its X client window. Build it as libuser32.so
 * (see the README): Mono finds it there for "user32.dll". */
#include <X11/Xlib.h>
#include <stdint.h>

static Display *display;

static Display *get_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

static Window parent_of(Window window)
{
    Window root, parent, *children;
    unsigned int count;
    if (!XQueryTree(get_display(), window, &root, &parent, &children, &count))
        return 0;
    if (children != NULL)
        XFree(children);
    return parent;
}

/* Moves the form's top-level X window (the X parent of its handle) into the new parent, at
 * (0, 0), and returns the window it was in before. */
void *SetParent(void *child, void *new_parent)
{
    Window top_level = parent_of((Window)child);
    Window previous = parent_of(top_level);
    XReparentWindow(get_display(), top_level, (Window)new_parent, 0, 0);
    XSync(get_display(), False);
    return (void *)previous;
}

/* The values set for each window and index, as Windows keeps a window's style. */
#define MAX_VALUES 64
static struct { void *window; int index; int value; } values[MAX_VALUES];
static int value_count;

static int *value_of(void *window, int index)
{
    for (int i = 0; i < value_count; i++)
        if (values[i].window == window && values[i].index == index)
            return &values[i].value;
    if (value_count == MAX_VALUES)
        return NULL;
    values[value_count].window = window;
    values[value_count].index = index;
    values[value_count].value = 0;
    return &values[value_count++].value;
}

int GetWindowLong(void *window, int index)
{
    int *value = value_of(window, index);
    return value != NULL ? *value : 0;
}

int SetWindowLong(void *window, int index, intptr_t new_value)
{
    int *value = value_of(window, index);
    if (value == NULL)
        return 0;
    int previous = *value;
    *value = (int)new_value;
    return previous;
}

/* Fills the RECT {left, top, right, bottom} with the window's client area, {0, 0, width, height}. */
int GetClientRect(void *window, int32_t *rect)
{
    XWindowAttributes attributes;
    if (!XGetWindowAttributes(get_display(), (Window)window, &attributes))
        return 0;
    rect[0] = 0;
    rect[1] = 0;
    rect[2] = attributes.width;
    rect[3] = attributes.height;
    return 1;
}
