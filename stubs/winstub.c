/*
 * Stand-in, off Windows, for the Windows DLL entry points the program P/Invokes: user32, Shell32,
 * gdi32/Gdi32, Wintrust, dbghelp, and the third-party ProntoCodeConverter.dll. The build compiles
 * it into libwinstub.so next to the exe and Database_Generator.exe.config maps each DLL name to it
 * (<dllmap>). Each function answers what its callers in src/ go on with:
 * - SHGetSpecialFolderPath: the common documents as $HOME/Documents and the program folders as
 *   $HOME/Program Files; it creates nothing.
 * - GetDC/GetDeviceCaps/ReleaseDC: a 96 dpi screen; CreateRoundRectRgn: a libgdiplus GpRegion*,
 *   which is what Mono's Region.FromHrgn takes as an HRGN (it keeps a copy); DeleteObject frees it.
 * - SendMessage: writes the WM_COPYDATA it is given to standard error; FindWindow finds nothing;
 *   GetAsyncKeyState reads the keys the program asks about (Ctrl, C, V) from the X display's key
 *   map through libX11, and reports no key down without a display.
 * - WinVerifyTrust and MiniDumpWriteDump fail as Windows does when it cannot verify or dump.
 * - checkProntoFormat checks the published Pronto hex format. convertToDrarotec stands in for the
 *   third party's converter into the controller's IR frame, which is not available: it packs the
 *   Pronto carrier word and burst words, unconverted, into a frame laid out like the controller's
 *   IR commands in IRLearningHelper.cs (B0, 16-bit length, command 06, then the repeat count that
 *   SerialControl.GetShootingDataByRepeateTime replaces, the payload, and the sum of the bytes
 *   from the command on).
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int X, Y, Width, Height; } GpRect;
int GdipCreatePath(int fillMode, void **path);
int GdipAddPathArcI(void *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
int GdipClosePathFigure(void *path);
int GdipCreateRegionPath(void *path, void **region);
int GdipCreateRegionRectI(const GpRect *rect, void **region);
int GdipDeletePath(void *path);
int GdipDeleteRegion(void *region);

void SetProcessDPIAware(void) {}

int SHGetSpecialFolderPath(void *hwnd, char *path, int csidl, int create)
{
    const char *home = getenv("HOME");
    const char *sub = csidl == 46 ? "Documents" : (csidl == 38 || csidl == 42) ? "Program Files" : NULL;
    if (!home || !sub || snprintf(NULL, 0, "%s/%s", home, sub) > 259)
        return 0;
    sprintf(path, "%s/%s", home, sub);
    return 1;
}

typedef struct _XDisplay Display;
extern Display *XOpenDisplay(const char *name);
extern int XQueryKeymap(Display *display, char keys[32]);
extern unsigned char XKeysymToKeycode(Display *display, unsigned long keysym);

static int KeyHeld(Display *display, const char keys[32], unsigned long keysym)
{
    unsigned char code = XKeysymToKeycode(display, keysym);
    return code != 0 && (keys[code / 8] & (1 << (code % 8)));
}

short GetAsyncKeyState(int vKey)
{
    static Display *display;
    char keys[32];
    int held = 0;
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    XQueryKeymap(display, keys);
    if (vKey == 0x11) /* VK_CONTROL: either Control keysym */
        held = KeyHeld(display, keys, 0xffe3) || KeyHeld(display, keys, 0xffe4);
    else if (vKey == 'C' || vKey == 'V') /* the keysyms c and v */
        held = KeyHeld(display, keys, vKey + 0x20);
    return held ? (short)0x8000 : 0;
}

void *GetDC(void *hwnd) { return (void *)1; }

void *ReleaseDC(void *hwnd, void *hdc) { return (void *)1; }

int GetDeviceCaps(void *hdc, int index)
{
    return (index == 88 || index == 90) ? 96 : 0; /* LOGPIXELSX, LOGPIXELSY */
}

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int ellipseWidth, int ellipseHeight)
{
    void *path = NULL, *region = NULL;
    int w = right - left, h = bottom - top;
    int ew = ellipseWidth < w ? ellipseWidth : w, eh = ellipseHeight < h ? ellipseHeight : h;
    if (ew <= 1 || eh <= 1) {
        GpRect rect = { left, top, w, h };
        GdipCreateRegionRectI(&rect, &region);
        return region;
    }
    if (GdipCreatePath(0, &path) != 0)
        return NULL;
    GdipAddPathArcI(path, left, top, ew, eh, 180, 90);
    GdipAddPathArcI(path, right - ew, top, ew, eh, 270, 90);
    GdipAddPathArcI(path, right - ew, bottom - eh, ew, eh, 0, 90);
    GdipAddPathArcI(path, left, bottom - eh, ew, eh, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

int DeleteObject(void *region) { return region != NULL && GdipDeleteRegion(region) == 0; }

typedef struct { intptr_t dwData; int cbData; const char *lpData; } CopyDataStruct;

void *SendMessage(uint32_t hwnd, uint32_t msg, uintptr_t wParam, CopyDataStruct *cds)
{
    if (msg == 0x4A && cds) /* WM_COPYDATA */
        fprintf(stderr, "WM_COPYDATA hwnd=0x%X dwData=%ld text=%s\n", hwnd, (long)cds->dwData,
                cds->lpData ? cds->lpData : "");
    return NULL;
}

int FindWindow(const char *className, const char *windowName) { return 0; }

uint32_t WinVerifyTrust(void *hwnd, void *actionId, void *data)
{
    return 0x800B0001; /* TRUST_E_PROVIDER_UNKNOWN */
}

int MiniDumpWriteDump(void *process, uint32_t processId, void *file, int dumpType,
                      void *exceptionParam, void *userStreamParam, void *callbackParam)
{
    errno = ENOSYS;
    return 0;
}

/* Reads the hex words of a Pronto code (whitespace ignored); returns the word count, or -1 when
 * the text is not whole 4-digit hex words or breaks the header's burst-pair counts. */
static int pronto_words(const uint16_t *src, unsigned *words, int max)
{
    int n = 0, digits = 0;
    unsigned word = 0;
    for (; src && *src; src++) {
        uint16_t c = *src;
        if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
            continue;
        int v = (c >= '0' && c <= '9') ? c - '0' : (c >= 'a' && c <= 'f') ? c - 'a' + 10
              : (c >= 'A' && c <= 'F') ? c - 'A' + 10 : -1;
        if (v < 0)
            return -1;
        word = word << 4 | v;
        if (++digits == 4) {
            if (n == max)
                return -1;
            words[n++] = word;
            word = 0;
            digits = 0;
        }
    }
    if (digits != 0 || n < 4)
        return -1;
    if (words[0] == 0 && words[1] == 0) /* a learned code needs its carrier frequency */
        return -1;
    if (words[2] + words[3] == 0 || n != 4 + 2 * (int)(words[2] + words[3]))
        return -1;
    return n;
}

#define MAX_WORDS 4096

int checkProntoFormat(const uint16_t *src)
{
    unsigned words[MAX_WORDS];
    return pronto_words(src, words, MAX_WORDS) < 0 ? -1 : 0;
}

int convertToDrarotec(const uint16_t *src, uint16_t *dest, int32_t *length)
{
    static const char hex[] = "0123456789ABCDEF";
    unsigned words[MAX_WORDS];
    unsigned char frame[6 + 2 * MAX_WORDS];
    int n = pronto_words(src, words, MAX_WORDS), size = 0, i, sum = 0;
    if (n < 0)
        return -1;
    frame[size++] = 0xB0;
    size += 2; /* total length, filled in below */
    frame[size++] = 0x06;
    frame[size++] = 0x01; /* repeat count */
    for (i = 1; i < n; i++) {
        if (i == 2 || i == 3)
            continue; /* the burst-pair counts are implied by the length */
        frame[size++] = words[i] >> 8;
        frame[size++] = words[i] & 0xFF;
    }
    size++;
    frame[1] = size & 0xFF;
    frame[2] = size >> 8;
    for (i = 3; i < size - 1; i++)
        sum += frame[i];
    frame[size - 1] = sum & 0xFF;
    if (*length < 2 * size + 1) {
        *length = 2 * size + 1;
        return -2;
    }
    for (i = 0; i < size; i++) {
        dest[2 * i] = hex[frame[i] >> 4];
        dest[2 * i + 1] = hex[frame[i] & 0xF];
    }
    dest[2 * size] = 0;
    *length = 2 * size;
    return 0;
}
