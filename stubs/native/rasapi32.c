/* Stands in for Windows' rasapi32.dll (the calls of FendeTra/src/Ras/Ras.cs).
   It answers as a machine with no dial-up entries and no RAS connections: enumerations
   report none, every connection handle is unknown, and a dial finds no device. */

#include <stdio.h>
#include <stdint.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_PORT_NOT_AVAILABLE 633
#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

unsigned int RasEnumConnections(void *lprasconn, unsigned int *lpcb, unsigned int *lpcConnections)
{
    if (!lpcb || !lpcConnections) return ERROR_INVALID_PARAMETER;
    *lpcb = 0;
    *lpcConnections = 0;
    return 0;
}

unsigned int RasEnumEntries(const char *reserved, const char *lpszPhonebook, void *lprasentryname,
                            unsigned int *lpcb, unsigned int *lpcEntries)
{
    if (!lpcb || !lpcEntries) return ERROR_INVALID_PARAMETER;
    *lpcb = 0;
    *lpcEntries = 0;
    return 0;
}

/* INVALID_HANDLE_VALUE asks for events of all connections; there are none yet, so nothing fires. */
unsigned int RasConnectionNotification(void *hrasconn, void *hEvent, unsigned int dwFlags)
{
    return hrasconn == INVALID_HANDLE_VALUE ? 0 : ERROR_INVALID_HANDLE;
}

unsigned int RasGetConnectStatus(void *hrasconn, void *lprasconnstatus)
{
    return ERROR_INVALID_HANDLE;
}

unsigned int RasHangUp(void *hrasconn)
{
    return ERROR_INVALID_HANDLE;
}

unsigned int RasGetConnectionStatistics(void *hrasconn, void *lpStatistics)
{
    return ERROR_INVALID_HANDLE;
}

unsigned int RasDial(void *lpRasDialExtensions, const char *lpszPhonebook, void *lpRasDialParams,
                     unsigned int dwNotifierType, void *lpvNotifier, void **lphRasConn)
{
    return ERROR_PORT_NOT_AVAILABLE;
}

unsigned int RasGetErrorString(unsigned int uErrorValue, char *lpszErrorString, unsigned int cBufSize)
{
    const char *text;
    if (!lpszErrorString || cBufSize == 0) return ERROR_INVALID_PARAMETER;
    switch (uErrorValue) {
    case ERROR_INVALID_HANDLE: text = "The handle is invalid."; break;
    case ERROR_INVALID_PARAMETER: text = "The parameter is incorrect."; break;
    case 603: text = "The buffer is too small."; break;
    case ERROR_PORT_NOT_AVAILABLE: text = "No modem or other dial-up device is available."; break;
    default: snprintf(lpszErrorString, cBufSize, "RAS error %u.", uErrorValue); return 0;
    }
    snprintf(lpszErrorString, cBufSize, "%s", text);
    return 0;
}
