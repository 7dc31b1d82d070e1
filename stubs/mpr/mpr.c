/* Stand-in for Windows' mpr.dll, built into libmpr.so beside the exe: this machine has no mapped
   network drives, so no path resolves to a UNC name. */
#define ERROR_NOT_CONNECTED 2250

int WNetGetUniversalName(const void *localPath, int infoLevel, void *buffer, int *bufferSize)
{
    return ERROR_NOT_CONNECTED;
}
