/* Stand-in for the host's hputil02.dll: path shortening for display. */
#include <string.h>

/* The byte offset of the first of the UTF-8 text's characters from number n on. */
static int Offset(const char *text, int n)
{
	int i = 0;
	for (; text[i]; i++)
		if ((text[i] & 0xC0) != 0x80 && n-- == 0)
			break;
	return i;
}

/* A path that fits in newLen characters comes back as it is; a longer one keeps its first
   startLen characters, then "...", then as much of its end as still fits. */
void Get_ShortPath(char *out, const char *path, int newLen, int startLen)
{
	int len = 0, tail, head, from, i;
	for (i = 0; path[i]; i++)
		if ((path[i] & 0xC0) != 0x80)
			len++;
	if (len <= newLen) {
		strcpy(out, path);
		return;
	}
	if (startLen > newLen - 3)
		startLen = newLen - 3 > 0 ? newLen - 3 : 0;
	tail = newLen - startLen - 3;
	if (tail < 0)
		tail = 0;
	head = Offset(path, startLen);
	from = Offset(path, len - tail);
	memcpy(out, path, head);
	memcpy(out + head, "...", 3);
	strcpy(out + head + 3, path + from);
}
