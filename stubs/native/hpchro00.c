/* Stand-in for the host's hpchro00.dll. No data file's signal header can be read here. */
#include <stdint.h>

/* Reports that the data file's header could not be read. */
int16_t ReadGeneralDataFileInfoExtern(void *hCp, void *signalFile, void *signalTable)
{
	return 1;
}

/* Leaves the method name empty. */
int16_t GetMethodFromSigHeader(void *hCp, const char *dataPath, char *methodName, int32_t size)
{
	if (size > 0)
		methodName[0] = '\0';
	return 1;
}
