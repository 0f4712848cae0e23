/* Stand-in for ShellExecuteA of Windows' shell32: the verb "open" hands the file or URL to
   xdg-open (which honours $BROWSER) without waiting for it. */
#include <glib.h>

int ShellExecuteA(int hwnd, const char *lpOperation, const char *lpFile, const char *lpParameters, const char *lpDirectory, int nShowCmd)
{
    char *argv[] = { "xdg-open", (char *)lpFile, NULL };
    if (g_strcmp0(lpOperation, "open") != 0)
        return 31; /* no program is set for that verb */
    if (!g_spawn_async(lpDirectory && *lpDirectory ? lpDirectory : NULL, argv, NULL, G_SPAWN_SEARCH_PATH, NULL, NULL, NULL, NULL))
        return 2; /* nothing could start */
    return 33; /* above 32: started */
}
