/* Stand-in for the Windows Mobile device: the calls that the program makes into coredll.dll,
 * CoreDll.dll, Aygshell.dll and the g-sensor library (GSensor.dll). There is no device here.
 * Its state is read, at each call, from the text file that DEVICE_STATE names:
 *   line 1  the g-vector "x y z" in m/s2
 *   line 2  the stylus, "in" or "out"
 *   line 3  the foreground window's class
 *   line 4  the foreground window's title
 * Each call that acts writes one line, naming it and its arguments, to the file that DEVICE_LOG
 * names, else to stderr. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static void readState(char lines[4][256])
{
    const char *name = getenv("DEVICE_STATE");
    FILE *f = name ? fopen(name, "r") : NULL;
    int i;
    for (i = 0; i < 4; i++) {
        lines[i][0] = 0;
        if (f && fgets(lines[i], 256, f))
            lines[i][strcspn(lines[i], "\r\n")] = 0;
    }
    if (f)
        fclose(f);
}

static void logCall(const char *format, ...)
{
    const char *name = getenv("DEVICE_LOG");
    FILE *f = name ? fopen(name, "a") : NULL;
    va_list args;
    va_start(args, format);
    vfprintf(f ? f : stderr, format, args);
    va_end(args);
    fputc('\n', f ? f : stderr);
    if (f)
        fclose(f);
}

static int copyLine(int line, char *buf, int count)
{
    char lines[4][256];
    readState(lines);
    if (count <= 0)
        return 0;
    strncpy(buf, lines[line], count - 1);
    buf[count - 1] = 0;
    return (int)strlen(buf);
}

/* coredll.dll */
typedef struct { int LedNum, OffOnBlink, TotalCycleTime, OnTime, OffTime, MetaCycleOn, MetaCycleOff; } NLED_SETTINGS_INFO;

int NLedSetDevice(short nID, NLED_SETTINGS_INFO *info)
{
    logCall("NLedSetDevice %d %d %d", nID, info->LedNum, info->OffOnBlink);
    return 1;
}

int SetSystemPowerState(const char *state, int stateFlags, int options)
{
    logCall("SetSystemPowerState %s 0x%x 0x%x", state ? state : "null", stateFlags, options);
    return 0;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    logCall("ShowWindow %p %d", hWnd, nCmdShow);
    return 1;
}

void *GetForegroundWindow(void)
{
    return (void *)1;
}

int GetClassName(void *hWnd, char *buf, int count)
{
    return copyLine(2, buf, count);
}

int GetWindowText(void *hWnd, char *buf, int count)
{
    return copyLine(3, buf, count);
}

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extraInfo)
{
    logCall("keybd_event %d %d 0x%x", vk, scan, flags);
}

/* CoreDll.dll */
int PlaySound(const char *sound, void *hMod, int flags)
{
    logCall("PlaySound %s 0x%x", sound ? sound : "null", flags);
    return 1;
}

/* Aygshell.dll */
void SHDeviceLockAndPrompt(void)
{
    logCall("SHDeviceLockAndPrompt");
}

/* the g-sensor */
int GetGVector(float *x, float *y, float *z)
{
    char lines[4][256];
    readState(lines);
    *x = *y = *z = 0;
    return sscanf(lines[0], "%f %f %f", x, y, z) == 3;
}

int GetStylus(void)
{
    char lines[4][256];
    readState(lines);
    return strcmp(lines[1], "in") == 0;
}
