/* Stand-in for KERNEL32's GetPrivateProfileString on Linux: the add-in reads its two reverse
 * engineering options from its .ini file with it (ReverseEngineeringFromDBOption). Built as
 * libKERNEL32.so, where Mono finds the [DllImport("KERNEL32")] (README tells how). Same contract
 * as the Win32 function for a named section and key: the value of key= in [section] (names
 * compared without regard to case, blanks and surrounding quotes taken off), else the default,
 * copied into the buffer up to size-1 characters; returns the number of characters copied.
 * Backslashes in the file name are taken as directory separators. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char) *s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char) end[-1]))
        *--end = '\0';
    return s;
}

static int copyOut(const char *value, char *returned, int size)
{
    int n;
    if (returned == NULL || size <= 0)
        return 0;
    n = (int) strlen(value);
    if (n > size - 1)
        n = size - 1;
    memcpy(returned, value, (size_t) n);
    returned[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *appName, const char *keyName, const char *defaultValue,
                            char *returned, int size, const char *fileName)
{
    char path[4096];
    char line[4096];
    char *p;
    FILE *file;
    int inSection = 0;

    if (fileName == NULL || strlen(fileName) >= sizeof(path))
        return copyOut(defaultValue ? defaultValue : "", returned, size);
    strcpy(path, fileName);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    file = fopen(path, "r");
    if (file == NULL)
        return copyOut(defaultValue ? defaultValue : "", returned, size);
    while (fgets(line, sizeof(line), file) != NULL)
    {
        char *text = trim(line);
        if (*text == '[')
        {
            char *close = strchr(text, ']');
            if (close != NULL)
                *close = '\0';
            inSection = appName != NULL && strcasecmp(trim(text + 1), appName) == 0;
        }
        else if (inSection && *text != ';' && (p = strchr(text, '=')) != NULL)
        {
            char *value;
            size_t length;
            *p = '\0';
            if (keyName == NULL || strcasecmp(trim(text), keyName) != 0)
                continue;
            value = trim(p + 1);
            length = strlen(value);
            if (length >= 2 && (value[0] == '"' || value[0] == '\'') && value[length - 1] == value[0])
            {
                value[length - 1] = '\0';
                value++;
            }
            fclose(file);
            return copyOut(value, returned, size);
        }
    }
    fclose(file);
    return copyOut(defaultValue ? defaultValue : "", returned, size);
}
