/* Stand-in for the parts of Windows' kernel32 that the plug-in calls: INI files, read and
   written for real, and the calling thread's id. A file name without a folder is looked up in
   the folder that WINDIR names, else the current folder; file, section and key names match
   without regard to case, as on Windows. */
#define _GNU_SOURCE
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <unistd.h>
#include <sys/syscall.h>

/* The full path of an INI file name, as the profile calls resolve it. */
void kernel32_ResolveIni(const char *name, char *out, size_t size)
{
	const char *dir = getenv("WINDIR");
	char cwd[4096];
	DIR *d;
	struct dirent *e;
	if (strchr(name, '/') || strchr(name, '\\')) {
		snprintf(out, size, "%s", name);
		return;
	}
	if (!dir || !*dir)
		dir = getcwd(cwd, sizeof cwd) ? cwd : ".";
	snprintf(out, size, "%s/%s", dir, name);
	if ((d = opendir(dir)) == NULL)
		return;
	while ((e = readdir(d)) != NULL)
		if (strcasecmp(e->d_name, name) == 0) {
			snprintf(out, size, "%s/%s", dir, e->d_name);
			break;
		}
	closedir(d);
}

static char *ReadAll(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *text;
	long n;
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	fseek(f, 0, SEEK_SET);
	text = malloc(n + 1);
	n = (long)fread(text, 1, n, f);
	text[n] = '\0';
	fclose(f);
	return text;
}

static void Trim(const char **start, const char **end)
{
	while (*start < *end && (**start == ' ' || **start == '\t'))
		(*start)++;
	while (*end > *start && ((*end)[-1] == ' ' || (*end)[-1] == '\t' || (*end)[-1] == '\r'))
		(*end)--;
}

static int Same(const char *a, const char *aEnd, const char *b)
{
	return (size_t)(aEnd - a) == strlen(b) && strncasecmp(a, b, aEnd - a) == 0;
}

/* Finds the key's line in the section: the value's span, or where the section's last line ends
   (*lineStart = *lineEnd = NULL when the section is missing). */
static int Find(const char *text, const char *section, const char *key, const char **valStart, const char **valEnd, const char **lineStart, const char **lineEnd, const char **sectionEnd)
{
	const char *p = text;
	int inSection = 0;
	*sectionEnd = NULL;
	while (*p) {
		const char *eol = strchr(p, '\n');
		const char *s = p, *e;
		if (!eol)
			eol = p + strlen(p);
		e = eol;
		Trim(&s, &e);
		if (s < e && *s == '[') {
			const char *close = memchr(s, ']', e - s);
			inSection = close && Same(s + 1, close, section);
			if (inSection)
				*sectionEnd = *eol ? eol + 1 : eol;
		} else if (inSection && s < e && *s != ';') {
			const char *eq = memchr(s, '=', e - s);
			*sectionEnd = *eol ? eol + 1 : eol;
			if (eq) {
				const char *k = s, *kEnd = eq, *v = eq + 1, *vEnd = e;
				Trim(&k, &kEnd);
				Trim(&v, &vEnd);
				if (Same(k, kEnd, key)) {
					*valStart = v;
					*valEnd = vEnd;
					*lineStart = p;
					*lineEnd = *eol ? eol + 1 : eol;
					return 1;
				}
			}
		}
		p = *eol ? eol + 1 : eol;
	}
	return 0;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *ret, int size, const char *file)
{
	char path[4096];
	char *text;
	const char *v = NULL, *vEnd = NULL, *ls, *le, *se;
	int n;
	if (size <= 0)
		return 0;
	kernel32_ResolveIni(file, path, sizeof path);
	text = ReadAll(path);
	if (text && app && key && Find(text, app, key, &v, &vEnd, &ls, &le, &se)) {
		n = (int)(vEnd - v);
	} else {
		v = def ? def : "";
		n = (int)strlen(v);
	}
	if (n > size - 1)
		n = size - 1;
	memcpy(ret, v, n);
	ret[n] = '\0';
	free(text);
	return n;
}

/* UTF-16 text as a new UTF-8 string. */
char *kernel32_Utf8(const uint16_t *w)
{
	size_t n = 0, i = 0;
	char *out;
	if (!w)
		return NULL;
	while (w[n])
		n++;
	out = malloc(n * 3 + 1);
	for (size_t k = 0; k < n; k++) {
		uint32_t c = w[k];
		if (c >= 0xD800 && c < 0xDC00 && k + 1 < n && w[k + 1] >= 0xDC00 && w[k + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (w[++k] - 0xDC00);
		if (c < 0x80) out[i++] = (char)c;
		else if (c < 0x800) { out[i++] = (char)(0xC0 | c >> 6); out[i++] = (char)(0x80 | (c & 0x3F)); }
		else if (c < 0x10000) { out[i++] = (char)(0xE0 | c >> 12); out[i++] = (char)(0x80 | (c >> 6 & 0x3F)); out[i++] = (char)(0x80 | (c & 0x3F)); }
		else { out[i++] = (char)(0xF0 | c >> 18); out[i++] = (char)(0x80 | (c >> 12 & 0x3F)); out[i++] = (char)(0x80 | (c >> 6 & 0x3F)); out[i++] = (char)(0x80 | (c & 0x3F)); }
	}
	out[i] = '\0';
	return out;
}

/* Sets key=value in the section, adding the section or the key where it is missing. */
int WritePrivateProfileString(const uint16_t *wApp, const uint16_t *wKey, const uint16_t *wValue, const uint16_t *wFile)
{
	char path[4096];
	char *app = kernel32_Utf8(wApp), *key = kernel32_Utf8(wKey), *value = kernel32_Utf8(wValue), *file = kernel32_Utf8(wFile);
	char *text;
	const char *v, *vEnd, *ls = NULL, *le = NULL, *se;
	FILE *f;
	int ok = 0;
	if (app && key && value && file) {
		kernel32_ResolveIni(file, path, sizeof path);
		text = ReadAll(path);
		if (!text)
			text = strdup("");
		if ((f = fopen(path, "wb")) != NULL) {
			if (Find(text, app, key, &v, &vEnd, &ls, &le, &se)) {
				fwrite(text, 1, ls - text, f);
				fprintf(f, "%s=%s\r\n%s", key, value, le);
			} else if (se) {
				fwrite(text, 1, se - text, f);
				if (se > text && se[-1] != '\n')
					fputs("\r\n", f);
				fprintf(f, "%s=%s\r\n%s", key, value, se);
			} else {
				fputs(text, f);
				if (*text && text[strlen(text) - 1] != '\n')
					fputs("\r\n", f);
				fprintf(f, "[%s]\r\n%s=%s\r\n", app, key, value);
			}
			ok = fclose(f) == 0;
		}
		free(text);
	}
	free(app); free(key); free(value); free(file);
	return ok;
}

unsigned int GetCurrentThreadId(void)
{
	return (unsigned int)syscall(SYS_gettid);
}
