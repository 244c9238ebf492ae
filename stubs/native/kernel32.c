/* kernel32.c - a stand-in for kernel32's two INI calls, for Mono on Linux.
 * Mono loads this as libkernel32.so for [DllImport("kernel32")] and gets
 * WritePrivateProfileString / GetPrivateProfileString doing real INI work on
 * "[section]" / "key=value" text files (UTF-8 strings, case-insensitive names,
 * Windows paths with '\' turned into '/').  Other lines are kept as they are.
 * Build: gcc -shared -fPIC -Wall -o libkernel32.so kernel32.c */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *fix_path(const char *p)            /* '\' -> '/' (caller frees) */
{
    char *s = strdup(p ? p : ""), *c;
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

static char *load(const char *path, long *len)   /* whole file, NUL-ended */
{
    FILE *f = fopen(path, "rb");
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); *len = ftell(f); fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && (**s == ' ' || **s == '\t')) (*s)++;
    while (*e > *s && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r')) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* -1: not a section header, 0: another section, 1: the named one */
static int section_is(const char *s, const char *e, const char *name)
{
    trim(&s, &e);
    if (e - s < 2 || *s != '[' || e[-1] != ']') return -1;
    s++; e--; trim(&s, &e);
    return same(s, e, name);
}

/* line is "key=..." for this key? *val gets the start of the value */
static int key_is(const char *s, const char *e, const char *key, const char **val)
{
    const char *eq = memchr(s, '=', e - s), *ke;
    if (!eq) return 0;
    ke = eq; trim(&s, &ke);
    *val = eq + 1;
    return same(s, ke, key);
}

/* key NULL deletes the section, val NULL deletes the key (as on Windows). */
int64_t WritePrivateProfileString(const char *section, const char *key,
                                  const char *val, const char *filePath)
{
    char *path = fix_path(filePath), *buf;
    const char *p, *e, *v;
    long len = 0;
    int in = 0, seen = 0, done = 0;
    FILE *f;
    if (!section) { free(path); return 0; }
    buf = load(path, &len);
    if (!buf) { buf = calloc(1, 1); len = 0; }
    f = fopen(path, "wb");
    if (!f) { free(buf); free(path); return 0; }
    for (p = buf; p < buf + len; p = e + (e < buf + len)) {
        int h;
        e = memchr(p, '\n', buf + len - p);
        if (!e) e = buf + len;
        h = section_is(p, e, section);
        if (h >= 0) {
            if (in && !done && key && val) { fprintf(f, "%s=%s\n", key, val); done = 1; }
            in = h; seen |= h;
        }
        if (in && (!key || (h < 0 && key_is(p, e, key, &v)))) {
            if (!key || done || !val) continue;          /* drop this line */
            fprintf(f, "%s=%s%s", key, val, e < buf + len ? "\n" : "");
            done = 1;
            continue;
        }
        fwrite(p, 1, e - p + (e < buf + len), f);
    }
    if (key && val && !done) {
        if (len > 0 && buf[len - 1] != '\n') fputc('\n', f);
        if (!seen) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    free(buf); free(path);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    char *path = fix_path(filePath), *buf;
    const char *p, *e, *v, *res = def ? def : "", *rend = NULL;
    long len = 0;
    int in = 0, n;
    buf = (section && key) ? load(path, &len) : NULL;
    for (p = buf; buf && p < buf + len && !rend; p = e + 1) {
        int h;
        e = memchr(p, '\n', buf + len - p);
        if (!e) e = buf + len;
        h = section_is(p, e, section);
        if (h >= 0) in = h;
        else if (in && key_is(p, e, key, &v)) { res = v; rend = e; trim(&res, &rend); }
    }
    if (!rend) rend = res + strlen(res);
    if (!retVal || size <= 0) { free(buf); free(path); return 0; }
    n = (int)(rend - res);
    if (n > size - 1) {                       /* cut, but not inside a UTF-8 char */
        n = size - 1;
        while (n > 0 && ((unsigned char)res[n] & 0xC0) == 0x80) n--;
    }
    memcpy(retVal, res, n);
    retVal[n] = 0;
    free(buf); free(path);
    return n;
}
