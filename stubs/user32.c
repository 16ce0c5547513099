/* Stand-in for Windows' user32.dll under Mono on Linux: only UpdateWindow, the one call that
   F_SolvProgress makes. It paints nothing, since Mono's Windows Forms has already painted in
   Refresh(), and returns as Windows does: 0 for a null handle, nonzero otherwise. */
int UpdateWindow(void *hWnd)
{
	return hWnd != 0;
}
