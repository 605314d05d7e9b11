/* Stand-in for the host's hpchro00.dll: a data folder's signal header is held in HEADER.TXT
   inside the folder, an INI-style [Header] section with SampleName= and Method= lines, read
   through the kernel32 stand-in. Without the file or the line a call reports failure. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

char *kernel32_Utf8(const uint16_t *w);
int GetPrivateProfileString(const char *app, const char *key, const char *def, char *ret, int size, const char *file);

/* The leading fields of the caller's DataFileInfo_Exp, as its marshaller lays them out. */
struct DataFileInfo {
	double seqLine, inj, run;
	char location[255];
	double vial;
	char sampleName[255];
};

static int16_t ReadHeader(const char *dataPath, const char *key, char *out, int size)
{
	char file[4096];
	snprintf(file, sizeof file, "%s/HEADER.TXT", dataPath);
	return GetPrivateProfileString("Header", key, "", out, size, file) > 0 ? 0 : 1;
}

/* Fills the sample name from the header of the data folder, given as UTF-16. */
int16_t ReadGeneralDataFileInfoExtern(void *hCp, const uint16_t *signalFile, struct DataFileInfo *signalTable)
{
	char *path = kernel32_Utf8(signalFile);
	int16_t res = path ? ReadHeader(path, "SampleName", signalTable->sampleName, sizeof signalTable->sampleName) : 1;
	free(path);
	return res;
}

/* Copies the method name from the header of the data folder. */
int16_t GetMethodFromSigHeader(void *hCp, const char *dataPath, char *methodName, int32_t size)
{
	return ReadHeader(dataPath, "Method", methodName, size);
}
