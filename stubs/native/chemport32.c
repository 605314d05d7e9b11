/* Stand-in for the host's chemport32.dll: where the host's INI file is. */
#include <stdint.h>
#include <stddef.h>

void kernel32_ResolveIni(const char *name, char *out, size_t size);

/* The full path of SOLDATOR.INI as the kernel32 stand-in resolves it, as UTF-16. */
const uint16_t *GetIniFile(void)
{
	static uint16_t wide[4096];
	char path[4096];
	size_t i;
	kernel32_ResolveIni("SOLDATOR.INI", path, sizeof path);
	for (i = 0; path[i] && i < sizeof wide / sizeof wide[0] - 1; i++)
		wide[i] = (unsigned char)path[i];
	wide[i] = 0;
	return wide;
}
