/* STAND-IN for the Windows calls that Mono lacks (user32.dll and winmm.dll). The build compiles
   this file on Linux into the program's folder as libuser32.so and libwinmm.so, which Mono loads
   for the program's DllImports. HideCaret, SendMessage and PlaySound do nothing and report
   success; PostMessage hands the message to Mono's windows on the X display. */
#include <stdint.h>
#include <X11/Xlib.h>

int HideCaret(void *hWnd) { return 1; }

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 1; }

int PlaySound(const char *sound, void *module, int flags) { return 1; }

/* Mono's X driver takes a posted message as a ClientMessage of type _SWF_PostMessageAtom whose
   longs are (hwnd, msg, wParam, lParam). A form's hwnd is the first child of its top-level X
   window; HWND_BROADCAST (0xffff) reaches every top-level window. */
void *PostMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
	Display *display = XOpenDisplay(NULL);
	if (!display)
		return 0;
	XEvent event = { 0 };
	event.xclient.type = ClientMessage;
	event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
	event.xclient.format = 32;
	event.xclient.data.l[1] = msg;
	event.xclient.data.l[2] = wParam;
	event.xclient.data.l[3] = lParam;
	Window root, parent, named = (Window)hWnd, *windows = &named, *children;
	unsigned int count = 1, childCount, i;
	if (named == 0xffff)
		XQueryTree(display, DefaultRootWindow(display), &root, &parent, &windows, &count);
	for (i = 0; i < count; i++)
	{
		Window target = windows[i];
		if (named == 0xffff)
		{
			if (!XQueryTree(display, windows[i], &root, &parent, &children, &childCount) || childCount == 0)
				continue;
			target = children[0];
			XFree(children);
		}
		event.xclient.window = target;
		event.xclient.data.l[0] = target;
		XSendEvent(display, target, False, 0, &event);
	}
	if (windows != &named)
		XFree(windows);
	XCloseDisplay(display);
	return (void *)1;
}

/* Registered window messages lie in 0xC000..0xFFFF; the same name gives the same number. */
int RegisterWindowMessage(const char *name)
{
	unsigned int hash = 5381;
	while (*name)
		hash = hash * 33 + (unsigned char)*name++;
	return 0xC000 + (int)(hash % 0x4000);
}
