/* Stand-in for user32.dll and imm32.dll, which Linux lacks. Built into libuser32.so and
 * libimm32.so beside the program, where Mono finds them for [DllImport("user32.dll")] and
 * [DllImport("imm32.dll")]. Instead of typing into a window it writes what the program sends to
 * the file that KEY_INPUT_LOG names, one line per event:
 *   unicode XXXX down|up           a KEYEVENTF_UNICODE event (the UTF-16 unit, hex)
 *   vk XX down|up [extended]       any other keyboard event (the virtual-key code, hex)
 *   message XXXX wParam lParam     a SendMessage call (hex) */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define INPUT_KEYBOARD 1
#define KEYEVENTF_EXTENDEDKEY 0x0001
#define KEYEVENTF_KEYUP 0x0002
#define KEYEVENTF_UNICODE 0x0004

typedef struct { int32_t dx, dy; uint32_t mouseData, dwFlags, time; uintptr_t dwExtraInfo; } MOUSEINPUT;
typedef struct { uint16_t wVk, wScan; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } KEYBDINPUT;
typedef struct { uint32_t type; union { MOUSEINPUT mi; KEYBDINPUT ki; } u; } INPUT;

static FILE *open_log(void)
{
    const char *path = getenv("KEY_INPUT_LOG");
    return path ? fopen(path, "a") : NULL;
}

uint32_t SendInput(uint32_t nInputs, const INPUT *pInputs, int cbSize)
{
    if (cbSize != (int)sizeof(INPUT)) return 0;
    FILE *log = open_log();
    for (uint32_t i = 0; log && i < nInputs; i++) {
        const KEYBDINPUT *ki = &pInputs[i].u.ki;
        if (pInputs[i].type != INPUT_KEYBOARD) continue;
        const char *updown = (ki->dwFlags & KEYEVENTF_KEYUP) ? "up" : "down";
        if (ki->dwFlags & KEYEVENTF_UNICODE)
            fprintf(log, "unicode %04X %s\n", ki->wScan, updown);
        else
            fprintf(log, "vk %02X %s%s\n", ki->wVk, updown,
                    (ki->dwFlags & KEYEVENTF_EXTENDEDKEY) ? " extended" : "");
    }
    if (log) fclose(log);
    return nInputs;
}

/* Scan codes depend on a keyboard layout, which this stand-in does not have. */
uint32_t MapVirtualKeyW(uint32_t uCode, uint32_t uMapType) { return 0; }

void *GetForegroundWindow(void) { return (void *)1; }

void *ImmGetDefaultIMEWnd(void *hWnd) { return (void *)2; }

intptr_t SendMessageW(void *hWnd, uint32_t msg, uintptr_t wParam, int lParam)
{
    FILE *log = open_log();
    if (log) {
        fprintf(log, "message %04X %lX %X\n", msg, (unsigned long)wParam, (unsigned)lParam);
        fclose(log);
    }
    return 0;
}
