/* Stand-in for Windows' user32.dll and gdi32.dll: only the calls MainForm declares.
 * A "DC" holds the bitmap selected into it; UpdateLayeredWindow puts that bitmap's
 * pixels into the form's X window (Mono's Handle). The rest return plain success values. */
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct { int width, height; void *bits; } Bitmap;
typedef struct { Bitmap *bitmap; } DC;
typedef struct { int biSize, biWidth, biHeight; short biPlanes, biBitCount; } BitmapInfo;
typedef struct { int x, y; } Point;

static Display *display;
static int failed;

static int OnError(Display *d, XErrorEvent *e) { failed = 1; return 0; }

void *GetDC(void *hwnd) { return (void *)1; }
int ReleaseDC(void *hwnd, void *hdc) { return 1; }
void *CreateCompatibleDC(void *hdc) { return calloc(1, sizeof(DC)); }
int DeleteDC(void *hdc) { free(hdc); return 1; }
int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }

void *CreateDIBSection(void *hdc, const BitmapInfo *info, unsigned usage, void **bits, void *section, unsigned offset)
{
	Bitmap *bitmap = malloc(sizeof(Bitmap));
	bitmap->width = info->biWidth;
	bitmap->height = abs(info->biHeight);
	bitmap->bits = calloc((size_t)bitmap->width * bitmap->height, 4);
	*bits = bitmap->bits;
	return bitmap;
}

void *SelectObject(void *hdc, void *object)
{
	Bitmap *old = ((DC *)hdc)->bitmap;
	((DC *)hdc)->bitmap = object;
	return old;
}

int DeleteObject(void *object)
{
	free(((Bitmap *)object)->bits);
	free(object);
	return 1;
}

int UpdateLayeredWindow(void *hwnd, void *hdcDst, Point *dst, void *size, void *hdcSrc, Point *src, int key, void *blend, int flags)
{
	Bitmap *bitmap = ((DC *)hdcSrc)->bitmap;
	if (!bitmap) return 0;
	if (!display && !(display = XOpenDisplay(NULL))) return 0;
	int screen = DefaultScreen(display);
	XImage *image = XCreateImage(display, DefaultVisual(display, screen), DefaultDepth(display, screen), ZPixmap, 0,
		bitmap->bits, bitmap->width, bitmap->height, 32, bitmap->width * 4);
	XGCValues values;
	values.subwindow_mode = IncludeInferiors;
	GC gc = XCreateGC(display, (Window)hwnd, GCSubwindowMode, &values);
	/* A window that is gone (Mono recreates a form's window while it changes its border) fails, as on Windows. */
	XErrorHandler handler = XSetErrorHandler(OnError);
	failed = 0;
	XPutImage(display, (Window)hwnd, gc, image, 0, 0, 0, 0, bitmap->width, bitmap->height);
	XFreeGC(display, gc);
	XSync(display, False);
	XSetErrorHandler(handler);
	image->data = NULL;
	XDestroyImage(image);
	return !failed;
}
