/* Stand-in for Windows' user32: there is no window manager here, so the window and hook calls
   succeed and change nothing. */
#include <stdint.h>

typedef int (*HookProc)(int code, intptr_t wParam, intptr_t lParam);

int SetWindowsHookEx(int idHook, HookProc proc, void *instance, int threadId)
{
	return 1;
}

int UnhookWindowsHookEx(int idHook)
{
	return 1;
}

void *SetActiveWindow(void *hWnd)
{
	return 0;
}

void SwitchToThisWindow(void *hWnd, int altTab)
{
}
