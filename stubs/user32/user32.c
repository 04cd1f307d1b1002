/*
 * Stand-in for Windows' user32.dll under Mono on X11: only RegisterHotKey and UnregisterHotKey,
 * which Form1 P/Invokes. The hotkey is grabbed on the root window of an X connection of its own,
 * and each press is posted to the form as WM_HOTKEY through Mono's _SWF_PostMessageAtom.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11 -lpthread
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <pthread.h>

#define WM_HOTKEY 0x0312
#define VK_SNAPSHOT 0x2C

static Display *display;
static Window target;
static int hotkey_id;
static unsigned int hotkey_modifiers;
static KeyCode hotkey_code;
static int grab_failed;
static int registered;

/* The same key is grabbed with Caps Lock and Num Lock on, as Windows ignores them. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int on_grab_error(Display *d, XErrorEvent *error)
{
    grab_failed = 1;
    return 0;
}

static void *post_presses(void *unused)
{
    Atom post_message = XInternAtom(display, "_SWF_PostMessageAtom", False);
    for (;;) {
        XEvent event;
        XNextEvent(display, &event);
        if (event.type != KeyPress)
            continue;
        XEvent message = { 0 };
        message.xclient.type = ClientMessage;
        message.xclient.window = target;
        message.xclient.message_type = post_message;
        message.xclient.format = 32;
        message.xclient.data.l[0] = target;
        message.xclient.data.l[1] = WM_HOTKEY;
        message.xclient.data.l[2] = hotkey_id;
        message.xclient.data.l[3] = (VK_SNAPSHOT << 16) | hotkey_modifiers;
        XSendEvent(display, target, False, NoEventMask, &message);
        XFlush(display);
    }
    return NULL;
}

static void grab(int on)
{
    Window root = DefaultRootWindow(display);
    unsigned int x_modifiers = 0;
    if (hotkey_modifiers & 1) x_modifiers |= Mod1Mask;
    if (hotkey_modifiers & 2) x_modifiers |= ControlMask;
    if (hotkey_modifiers & 4) x_modifiers |= ShiftMask;
    if (hotkey_modifiers & 8) x_modifiers |= Mod4Mask;
    for (int i = 0; i < 4; i++) {
        if (on)
            XGrabKey(display, hotkey_code, x_modifiers | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(display, hotkey_code, x_modifiers | lock_masks[i], root);
    }
}

int RegisterHotKey(unsigned long hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    static pthread_t thread;
    /* Windows drops a hotkey along with its window, so Form1 registers again when its window is
     * recreated. Mono destroys the old X window only at its next flush, after this call, so the
     * key goes over to the window that registers it next. */
    if (vk != VK_SNAPSHOT || (registered && hWnd == target))
        return 0;
    if (display == NULL) {
        XInitThreads();
        display = XOpenDisplay(NULL);
        if (display == NULL)
            return 0;
        hotkey_code = XKeysymToKeycode(display, XK_Print);
        pthread_create(&thread, NULL, post_presses, NULL);
    }
    target = hWnd;
    hotkey_id = id;
    hotkey_modifiers = fsModifiers;

    grab_failed = 0;
    XErrorHandler previous = XSetErrorHandler(on_grab_error);
    grab(1);
    XSync(display, False);
    XSetErrorHandler(previous);
    if (grab_failed)
        grab(0); /* the masks that were grabbed must not post presses either */
    registered = !grab_failed;
    return registered;
}

int UnregisterHotKey(unsigned long hWnd, int id)
{
    if (!registered || hWnd != target || id != hotkey_id)
        return 0;
    grab(0);
    XFlush(display);
    registered = 0;
    return 1;
}
