/* Stand-in for Windows' kernel32.dll on Linux: what Resources.Kernel32 binds, done by the dynamic loader. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <iconv.h>
#include <link.h>
#include <stdlib.h>
#include <string.h>

static __thread int last;

static size_t conv(char *to, char *from, void *in, size_t n, void *out, size_t m)
{
    iconv_t c = iconv_open(to, from);
    char *i = in, *o = out;
    iconv(c, &i, &n, &o, &m);
    iconv_close(c);
    return o - (char *)out;
}

int GetLastError(void) { return last; }

void *GetModuleHandle(short *name)
{
    char s[4096];
    size_t n = 0;
    if (!name) return dlopen(NULL, RTLD_LAZY);
    while (name[n]) n++;
    s[conv("UTF-8", "UTF-16LE", name, n * 2, s, sizeof s - 1)] = 0;
    void *h = dlopen(s, RTLD_LAZY | RTLD_NOLOAD);
    if (h) dlclose(h); else last = 126;
    return h;
}

int GetModuleFileNameW(void *h, short *b, int n)
{
    struct link_map *m;
    char p[4096];
    short w[4096];
    dlinfo(dlopen(NULL, RTLD_LAZY), RTLD_DI_LINKMAP, &m);
    while (m && m != h && h) m = m->l_next;
    if (!m) { last = 126; return 0; }
    char *s = *m->l_name ? m->l_name : realpath("/proc/self/exe", p);
    int k = conv("UTF-16LE", "UTF-8", s, strlen(s), w, sizeof w) / 2, r = k;
    if (k >= n) { k = n - 1; r = n; last = 122; }
    memcpy(b, w, k * 2);
    b[k] = 0;
    return r;
}

int GetModuleFileName(void *, short *, int) __attribute__((alias("GetModuleFileNameW")));
