/*
 * Stand-in for the Windows user32.dll under Mono on Linux: only the calls that
 * RegHotKey and HotKeyUtils make. Built as libuser32.so next to the exe, where
 * Mono looks for "user32.dll". There is no system-wide hotkey and no workstation
 * lock here: the hotkey calls answer success and LockWorkStation says so.
 */
#include <stdio.h>

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}

int LockWorkStation(void)
{
    fprintf(stderr, "user32 stand-in: the workstation is locked\n");
    return 1;
}
