/* Stands in for Windows' wininet.dll (the dial-up calls of FendeTra/src/Ras/WinInet.cs).
   It answers as a machine on a LAN: always connected through the LAN, nothing to dial or hang up. */

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(unsigned int *lpdwFlags, unsigned int dwReserved)
{
    if (lpdwFlags) *lpdwFlags = INTERNET_CONNECTION_LAN;
    return 1;
}

/* The LAN is up, so a dial has nothing to do; 0 is ERROR_SUCCESS. */
unsigned int InternetDial(void *hwndParent, const char *lpszConnectoid, unsigned int dwFlags,
                          int *lpdwConnection, unsigned int dwReserved)
{
    if (lpdwConnection) *lpdwConnection = 0;
    return 0;
}

unsigned int InternetHangUp(unsigned int dwConnection, unsigned int dwReserved)
{
    return 0;
}

int InternetAutodial(unsigned int dwFlags, void *hwndParent)
{
    return 1;
}

int InternetAutodialHangup(unsigned int dwReserved)
{
    return 1;
}
