/* Stand-in for the two kernel32 private-profile (INI file) functions that IniFiles.cs imports.
   Built by Core.csproj into bin/libkernel32.so and mapped by the <dllmap> in Core.dll.config. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *unix_path(const char *p)
{
    char *s = strdup(p), *c;
    for (c = s; *c; c++)
        if (*c == '\\')
            *c = '/';
    return s;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Reads the whole file; returns NULL when it cannot be read. */
static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

/* Is the line "[section]"? */
static int is_section(char *line, const char *section)
{
    char *t = trim(line), *e;
    if (*t != '[' || !(e = strchr(t, ']')))
        return 0;
    *e = 0;
    return strcasecmp(trim(t + 1), section) == 0;
}

/* Is the line "key=..."? Sets *val to the trimmed value. */
static int is_key(char *line, const char *key, char **val)
{
    char *eq = strchr(line, '=');
    if (!eq || *trim(line) == '[')
        return 0;
    *eq = 0;
    if (strcasecmp(trim(line), key) != 0)
        return 0;
    *val = trim(eq + 1);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char *path = unix_path(file), *text = read_all(path), *line, *save = NULL, *val, *found = NULL;
    int in = 0, n;
    if (text)
    {
        if (!strncmp(text, "\xEF\xBB\xBF", 3))
            memmove(text, text + 3, strlen(text + 3) + 1);
        for (line = strtok_r(text, "\r\n", &save); line && !found; line = strtok_r(NULL, "\r\n", &save))
        {
            char copy[4096];
            strncpy(copy, line, sizeof copy - 1);
            copy[sizeof copy - 1] = 0;
            if (*trim(copy) == '[')
                in = is_section(copy, section);
            else if (in && is_key(line, key, &val))
                found = val;
        }
    }
    if (!found)
        found = (char *)(def ? def : "");
    n = (int)strlen(found);
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, found, n);
    ret[n] = 0;
    free(text);
    free(path);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char *path = unix_path(file), *text = read_all(path), *line, *save = NULL, *dummy;
    FILE *f = NULL;
    int in = 0, done = 0;
    char *lines = text ? text : strdup("");
    f = fopen(path, "wb");
    if (!f)
    {
        free(lines);
        free(path);
        return 0;
    }
    for (line = strtok_r(lines, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save))
    {
        char copy[4096], copy2[4096];
        strncpy(copy, line, sizeof copy - 1);
        copy[sizeof copy - 1] = 0;
        strcpy(copy2, copy);
        if (*trim(copy) == '[')
        {
            if (in && !done && val)
            {
                fprintf(f, "%s=%s\r\n", key, val);
                done = 1;
            }
            in = is_section(copy, section);
        }
        else if (in && is_key(copy2, key, &dummy))
        {
            if (val && !done)
                fprintf(f, "%s=%s\r\n", key, val);
            done = 1;
            continue;
        }
        fprintf(f, "%s\r\n", line);
    }
    if (!done && val)
    {
        if (!in)
            fprintf(f, "[%s]\r\n", section);
        fprintf(f, "%s=%s\r\n", key, val);
    }
    fclose(f);
    free(lines);
    free(path);
    return 1;
}
