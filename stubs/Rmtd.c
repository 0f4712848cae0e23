/* Stand-in for bin//Rmtd.dll, the client of the remote server that publishes the software's
   current version. Here the text given at initialisation names the server's data: a file
   holding that version. */
#include <glib.h>

static char *server;

int RM_chushihua1(const char *txt)
{
    char *text = NULL;
    g_free(server);
    server = g_file_get_contents(txt, &text, NULL, NULL) ? g_strdup(txt) : NULL;
    g_free(text);
    return server != NULL;
}

/* Read afresh at each call; Mono frees the returned string. */
char *RM_dufuwuqiruanjianbanben(void)
{
    char *text = NULL;
    if (server == NULL || !g_file_get_contents(server, &text, NULL, NULL))
        return g_strdup("");
    return g_strstrip(text);
}
