/* Stand-in for Windows' user32.dll, which these machines lack: only the MessageBox that
   src/Win32.cs imports. It shows no window; it writes "caption: text" to standard output and
   answers IDOK, as a box with only an OK button does. Built as bin/libuser32.so. */
#include <stdio.h>

int MessageBox(int hWnd, const char *text, const char *caption, unsigned type)
{
	printf("%s: %s\n", caption, text);
	fflush(stdout);
	return 1;
}
