/* Stand-in for the two Windows profile calls of kernel32 that Ini.cs uses, which Linux does not have:
   GetPrivateProfileString and WritePrivateProfileString on an INI file, built as libkernel32.so for Mono. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The path with a backslash taken as a separator, as on Windows. */
static char *sciezka(const char *plik)
{
    char *s = strdup(plik), *c;
    for (c = s; *c; c++)
        if (*c == '\\')
            *c = '/';
    return s;
}

/* The whole file, or NULL when it can't be read. */
static char *wczytaj(const char *plik)
{
    char *s = sciezka(plik), *b;
    FILE *f = fopen(s, "rb");
    long n;
    free(s);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    b = malloc(n + 1);
    b[fread(b, 1, n, f)] = 0;
    fclose(f);
    return b;
}

static void przytnij(const char **p, const char **k)
{
    while (*p < *k && isspace((unsigned char)**p))
        (*p)++;
    while (*k > *p && isspace((unsigned char)(*k)[-1]))
        (*k)--;
}

static int rowne(const char *p, const char *k, const char *s)
{
    return strlen(s) == (size_t)(k - p) && strncasecmp(p, s, k - p) == 0;
}

/* Finds the line of the key in the section: *linia is its start, *nastepna the line after it.
   Else *wstaw is where the section's last line ends, or NULL when there is no such section. */
static int znajdz(char *b, const char *sekcja, const char *klucz, char **linia, char **nastepna, char **wstaw)
{
    int w = 0;
    char *l, *e, *dalej;
    const char *p, *k, *r;
    *wstaw = NULL;
    for (l = b; *l; l = dalej)
    {
        e = strchr(l, '\n');
        dalej = e ? e + 1 : l + strlen(l);
        p = l;
        k = e ? e : dalej;
        przytnij(&p, &k);
        if (p < k && *p == '[')
        {
            if (w)
                return 0;
            r = memchr(p, ']', k - p);
            p++;
            if (r)
                przytnij(&p, &r);
            if (r && rowne(p, r, sekcja))
            {
                w = 1;
                *wstaw = dalej;
            }
        }
        else if (w && p < k)
        {
            *wstaw = dalej;
            r = memchr(p, '=', k - p);
            if (r)
                przytnij(&p, &r);
            if (r && rowne(p, r, klucz))
            {
                *linia = l;
                *nastepna = dalej;
                return 1;
            }
        }
    }
    return 0;
}

int GetPrivateProfileString(const char *sekcja, const char *klucz, const char *def, char *bufor, int rozmiar, const char *plik)
{
    char *b = wczytaj(plik), *l, *n, *w;
    const char *p = def ? def : "", *k = p + strlen(p);
    int i = 0;
    if (b && znajdz(b, sekcja, klucz, &l, &n, &w))
    {
        p = strchr(l, '=') + 1;
        k = n;
    }
    przytnij(&p, &k);
    for (; i < rozmiar - 1 && p < k; i++)
        bufor[i] = *p++;
    if (rozmiar > 0)
        bufor[i] = 0;
    free(b);
    return i;
}

long WritePrivateProfileString(const char *sekcja, const char *klucz, const char *wartosc, const char *plik)
{
    char *b = wczytaj(plik), *s = sciezka(plik), *l, *n, *w;
    FILE *f;
    if (!b)
        b = strdup("");
    if (!znajdz(b, sekcja, klucz, &l, &n, &w))
        l = n = w ? w : b + strlen(b);
    f = fopen(s, "wb");
    free(s);
    if (f)
    {
        fwrite(b, 1, l - b, f);
        if (l > b && l[-1] != '\n')
            fputc('\n', f);
        if (!w)
            fprintf(f, "[%s]\n", sekcja);
        fprintf(f, "%s=%s\n", klucz, wartosc);
        fputs(n, f);
    }
    free(b);
    return f && fclose(f) == 0;
}
