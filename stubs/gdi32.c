/*
 * Stand-in for Windows' CreateDC (gdi32.dll) on the X display, for Mono, which has none.
 * CreateDC("DISPLAY", ...) returns a libgdiplus Graphics of the root window of $DISPLAY;
 * Mono's Graphics.FromHdc and libgdiplus's BitBlt take such a Graphics as their HDC.
 * Linked with libgdiplus, so that BitBlt is found through this library too.
 */
#include <X11/Xlib.h>

extern int GdipCreateFromXDrawable_linux (Drawable drawable, Display *display, void **graphics);

void *CreateDC (const char *driver, const char *device, const char *output, const void *initData)
{
	void *graphics = NULL;
	Display *display = XOpenDisplay (NULL);

	if (display != NULL)
		GdipCreateFromXDrawable_linux (DefaultRootWindow (display), display, &graphics);
	return graphics;
}
