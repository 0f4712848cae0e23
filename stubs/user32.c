/* Plain stand-in for MessageBoxTimeoutA of Windows' user32: no box is drawn; "caption: text"
   goes to standard error, and after dwTimeout milliseconds it answers that the box timed out. */
#include <glib.h>
#include <stdio.h>

int MessageBoxTimeoutA(void *hwnd, const char *lpText, const char *lpCaption, int uType, int wLanguageId, int dwTimeout)
{
    fprintf(stderr, "%s: %s\n", lpCaption, lpText);
    g_usleep(dwTimeout * (gulong)1000);
    return 32000;
}
