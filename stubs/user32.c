/* Plain stand-in for MessageBoxTimeoutA of Windows' user32: no box is drawn; "caption: text"
   goes to standard error, and after dwTimeout milliseconds it answers that the box timed out. */
#include <glib.h>
#include <stdio.h>

int MessageBoxTimeoutA(void *hwnd, const char *lptex, const char *lpCaption, int uType, int wlange, int dwTimeout)
{
    fprintf(stderr, "%s: %s\n", lpCaption, lptex);
    g_usleep(dwTimeout * (gulong)1000);
    return 32000;
}
