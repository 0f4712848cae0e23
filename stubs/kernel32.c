/* Stand-in for the INI functions of Windows' kernel32 that src/API.cs declares, handed on to
   GLib's GKeyFile. As on Windows, a backslash in the path is a separator. */
#include <glib.h>
#include <string.h>

static GKeyFile *load(const char *filePath, char **path)
{
    GKeyFile *file = g_key_file_new();
    *path = g_strdelimit(g_strdup(filePath), "\\", '/');
    g_key_file_load_from_file(file, *path, G_KEY_FILE_KEEP_COMMENTS, NULL);
    return file;
}

int GetPrivateProfileString(const char *section, const char *key, const char *deVal, char *retVal, int size, const char *filePath)
{
    char *path;
    GKeyFile *file = load(filePath, &path);
    char *value = g_key_file_get_value(file, section, key, NULL);
    g_strlcpy(retVal, value ? value : deVal ? deVal : "", size);
    g_free(value);
    g_free(path);
    g_key_file_free(file);
    return strlen(retVal);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    char *path;
    GKeyFile *file = load(filePath, &path);
    g_key_file_set_value(file, section, key, val);
    long saved = g_key_file_save_to_file(file, path, NULL);
    g_free(path);
    g_key_file_free(file);
    return saved;
}
