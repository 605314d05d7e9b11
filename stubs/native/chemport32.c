/* Stand-in for the host's chemport32.dll: where the host's INI file is. */
#include <stdint.h>
#include <stddef.h>

void kernel32_ResolveIni(const char *name, char *out, size_t size);

/* The full path of SOLDATOR.INI as the kernel32 stand-in resolves it, decoded from UTF-8 into
   UTF-16. */
const uint16_t *GetIniFile(void)
{
	static uint16_t wide[4096];
	char path[4096];
	const unsigned char *p = (const unsigned char *)path;
	size_t i = 0;
	kernel32_ResolveIni("SOLDATOR.INI", path, sizeof path);
	while (*p && i < sizeof wide / sizeof wide[0] - 2) {
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more)
			c &= 0x3F >> more;
		for (; more > 0 && (*p & 0xC0) == 0x80; more--)
			c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000) {
			wide[i++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
			wide[i++] = (uint16_t)(0xDC00 + (c & 0x3FF));
		} else
			wide[i++] = (uint16_t)c;
	}
	wide[i] = 0;
	return wide;
}
