/* Stand-in for the host's hputil02.dll: path shortening for display. */
#include <string.h>

/* A path that fits in newLen comes back as it is; a longer one keeps its first startLen
   characters, then "...", then as much of its end as still fits. */
void Get_ShortPath(char *out, const char *path, int newLen, int startLen)
{
	int len = (int)strlen(path);
	int tail;
	if (len <= newLen) {
		strcpy(out, path);
		return;
	}
	if (startLen > newLen - 3)
		startLen = newLen - 3 > 0 ? newLen - 3 : 0;
	tail = newLen - startLen - 3;
	if (tail < 0)
		tail = 0;
	memcpy(out, path, startLen);
	memcpy(out + startLen, "...", 3);
	memcpy(out + startLen + 3, path + len - tail, tail);
	out[startLen + 3 + tail] = '\0';
}
