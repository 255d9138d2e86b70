/*
 * Stand-in for the phone's native coredll.dll and CFNative.dll, built into libcoredll.so and
 * libCFNative.so beside the programs. There are no other windows here to subclass, scroll or send
 * to: each call writes one line naming itself and its arguments to standard error and returns
 * zero, but GetClientRect, which returns TRUE with an empty rectangle.
 */
#include <stdio.h>
#include <stdint.h>
#include <string.h>

typedef intptr_t HANDLE_T;

int Subclass(HANDLE_T hWnd, HANDLE_T hMessageWindow, void *proc)
{
	fprintf(stderr, "Subclass(%ld, %ld)\n", (long)hWnd, (long)hMessageWindow);
	return 0;
}

int Unsubclass(HANDLE_T hWnd)
{
	fprintf(stderr, "Unsubclass(%ld)\n", (long)hWnd);
	return 0;
}

int GetClientRect(HANDLE_T hWnd, int32_t *rect)
{
	fprintf(stderr, "GetClientRect(%ld)\n", (long)hWnd);
	memset(rect, 0, 4 * sizeof(int32_t));
	return 1;
}

HANDLE_T GetParent(HANDLE_T hWnd)
{
	fprintf(stderr, "GetParent(%ld)\n", (long)hWnd);
	return 0;
}

int GetScrollInfo(HANDLE_T hWnd, int bar, void *info)
{
	fprintf(stderr, "GetScrollInfo(%ld, %d)\n", (long)hWnd, bar);
	return 0;
}

int ScrollWindowEx(HANDLE_T hWnd, int dx, int dy, void *scroll, void *clip, HANDLE_T region, void *update, unsigned flags)
{
	fprintf(stderr, "ScrollWindowEx(%ld, %d, %d, %u)\n", (long)hWnd, dx, dy, flags);
	return 0;
}

int SetScrollPos(HANDLE_T hWnd, int bar, int pos, int redraw)
{
	fprintf(stderr, "SetScrollPos(%ld, %d, %d)\n", (long)hWnd, bar, pos);
	return 0;
}

int UpdateWindow(HANDLE_T hWnd)
{
	fprintf(stderr, "UpdateWindow(%ld)\n", (long)hWnd);
	return 0;
}

HANDLE_T SendMessage(HANDLE_T hWnd, unsigned msg, HANDLE_T wParam, HANDLE_T lParam)
{
	fprintf(stderr, "SendMessage(%ld, 0x%x, %d, %d)\n", (long)hWnd, msg, (int)wParam, (int)lParam);
	return 0;
}

int PostMessage(HANDLE_T hWnd, unsigned msg, HANDLE_T wParam, HANDLE_T lParam)
{
	fprintf(stderr, "PostMessage(%ld, 0x%x, %d, %d)\n", (long)hWnd, msg, (int)wParam, (int)lParam);
	return 0;
}
