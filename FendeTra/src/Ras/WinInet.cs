using System;
using System.Runtime.InteropServices;

namespace FendeTra.Ras
{
	/// <summary>
	/// Static wrappers around WinInet's system default dial-up connection. They act on whatever
	/// connection the system has set as default, not on a phonebook entry chosen in this component.
	/// </summary>
	public class WinInet
	{
		#region Structures and Enumerations

		/// <summary>
		/// The values match the WinInet INTERNET_AUTODIAL flags, so members can be OR-ed and passed
		/// unchanged as dwFlags. For example, ForceOnline | ForceUnattended = 0x1 | 0x2 = 0x3.
		/// </summary>
		[Flags()]
		private enum AutodialEnum 
		{
			InternetAutodialForceOnline = 0x00000001,
			InternetAutodialForceUnattended = 0x00000002,
			InternetAutodialFailIfSecurityCheck = 0x00000004,
		}

		/// <summary>
		/// Each value is one bit, and several can be set together. For example, 0x41 is
		/// ConnectionConfigured | ConnectionModem (0x40 | 0x01).
		/// </summary>
		private enum ConnectionStateEnum
		{
			ConnectionConfigured    = 0x40,
			ConnectionLan           = 0x02,
			ConnectionModem         = 0x01,
			ConnectionModemBusy     = 0x08,
			ConnectionOffline       = 0x20,
			ConnectionProxy         = 0x04,
			RasInstalled            = 0x10
		};

		#endregion

		#region P/Invokes
		/// <summary>
		/// The InternetGetConnectedState function retrieves the connected state of the local system.
		/// BOOL InternetGetConnectedState(
		///		LPDWORD lpdwFlags,
		///		DWORD dwReserved
		///	);
		/// 
		/// NOTE: Since this is a simple DLLImport, no try/catch is required as this function will not throw an exception.
		/// </summary>
		/// 
		[DllImport("Wininet.dll", 
			 EntryPoint="InternetGetConnectedState", 
			 CharSet=CharSet.Auto)]
		public static extern int InternetGetConnectedState(out uint lpdwFlags, uint dwReserved);

		/// <summary>
		/// The Wininet InternetAutodial function automatically establishes a dial-up connection using the default connection.
		/// InternetDial
		///		Establishes a dial-up connection by opening and using an Internet connection entry.
		///		DWORD InternetDial(HWND hwndParent, LPTSTR lpszConnectoid, DWORD dwFlags, LPDWORD lpdwConnection, DWORD dwReserved);
		///		hwndParent:
		///		Specifies the window handle that the user interface can use, if required.
		///		You can specify this parameter so that the user interface can use this window as the owner
		///		window for windows created by InternetDial. You cannot specify a value of NULL.
		///		lpszConnectoid:
		///		Pointer to a NULL-terminated string that specifies the name of the connection entry to open.
		///		The InternetSetOption dwOption parameter INTERNET_OPTION_CONNECTED_STATE dwInternetState
		///		member and INTERNET_STATUS_CONNECTING_TO_SERVER can be used to retrieve the name of the
		///		connection entry selected.
		///		This parameter can be NULL if a default connection is configured.
		///		When a default connection is configured and the application sets lpszConnectoid to NULL,
		///		the default connection established by the user is dialed.
		///		For information about specifying a default connection, see PRB: Default Connection Cannot
		///		Be Determined if Multiple Connections are Defined at http://support.microsoft.com/?id=172791.
		///		For more information about Connection entries, see RAS Phone Book Entries at
		///		http://msdn.microsoft.com/library/[path]/en-us/rras/rras/phone_book_entries.asp.
		///		dwFlags:
		///		Value indicating how a connection should be made. This parameter is used to specify user
		///		interface options or to open the connection with the FORCE_ASYNC flag. Set to zero if no
		///		dwFlags value are desired.
		///		INTERNET_AUTODIAL_FLAGS_MASK      0x0009  // Masks valid flag bits
		///		INTERNET_AUTODIAL_FORCE_ONLINE    0x0001  // Force the system online.
		///		INTERNET_AUTODIAL_FORCE_UNATTENDED   0x0002  // Not currently implemented.
		///		INTERNET_AUTODIAL_FAILIFSECURITYCHECK   0x0004  // Do not connect if security check is needed.
		///		lpdwConnection:
		///		Pointer to a DWORD that contains the value indicating the location to store the handle to
		///		the connection that was opened. This parameter is valid only if the FORCE_ASYNC is set
		///		in the dwFlags parameter.
		///		The application can use this handle to obtain information about the connection through
		///		the InternetSetOption (INTERNET_OPTION_CONNECTED_STATE) and InternetHangup functions.
		///		dwReserved:
		///		Reserved for future use. Must be set to zero.
		///		
		///	 InternetAutodial
		///		The InternetAutodial function automatically establishes a dial-up connection using the
		///		default connection.
		///		INTERNETAPI_ BOOL InternetAutodial (DWORD dwFlags, HWND hwndParent);
		///		dwFlags:
		///		Value that specifies whether dialog box should not be displayed. This parameter can be
		///		one of these values:
		///		INTERNET_AUTODIAL_FORCE_ONLINE Forces the system to go online if possible. This behavior
		///		is not normally desired in most applications. If not set, the function returns a value of
		///		FALSE indicating an offline	state and no connection is attempted.
		///		INTERNET_AUTODIAL_FORCE_UNATTENDED   Not supported.
		///		INTERNET_AUTODIAL_FAILIFSECURITYCHECK   Fails if a security prompt would be presented.
		///		If this flag is not set, a default connection can be controlled through a Windows 95 dialog
		///		box. An application can use the InternetSetOption dwOption parameter
		///		INTERNET_OPTION_CONNECTED_STATE dwInternetState member to determine the state of the connection.
		///		hwndParent:
		///		Reserved; must be set to NULL.
		///	
		///	/InternetAutodialHangup
		///		This function hangs up a connection previously established by calling the InternetAutodial
		///		or InternetDial function.
		///		NOTE: Do not use the InternetAutodialHangup function to hang up a connection that was
		///		opened with FORCE_ASYNC. Call the InternetHangUp function instead, and pass the connection
		///		handle that was returned by the InternetDial function call in lpdwConnection. For more
		///		information about InternetDial and InternetHangUp functions, see
		///		http://msdn.microsoft.com/library/[path]/en-us/wininet/wininet/internetdial.asp and
		///		http://msdn.microsoft.com/library/[path]/en-us/wininet/wininet/internethangup.asp.
		///		INTERNETAPI_ BOOL InternetAutodialHangup (DWORD dwReserved);
		///		dwReserved: Reserved for future use. Must be zero.
		///		This function returns TRUE if successful, or FALSE otherwise.
		///		For extended error information, call GetLastError, which can return these values:
		///		ERROR_INTERNET_DIAL_FAILED ERROR_INTERNET_INVALID_OPERATION
		///	NOTE: Since these functions are used by our other RAS UI handling dialogs, no try/catch
		///	will be provided herein.
		/// </summary>

		[DllImport("wininet.dll",
			 EntryPoint="InternetDial",
			 CharSet=CharSet.Auto)]
		public static extern uint InternetDial(IntPtr hwndParent, [In] string lpszConnectoid, uint dwFlags, ref int lpdwConnection, uint dwReserved);

		/// <summary>
		/// dwConnection is the value InternetDial stored through lpdwConnection, not a RAS
		/// connection handle.
		/// </summary>
		[DllImport("wininet.dll",
			 EntryPoint="InternetHangUp",
			 CharSet=CharSet.Auto)]
		public static extern uint InternetHangUp (uint dwConnection, uint dwReserved);

		/// <summary>
		/// The Win32 BOOL result comes back as an int, and Dial counts only 1 as success.
		/// </summary>
		[DllImport("wininet.dll",
			 EntryPoint="InternetAutodial",
			 CharSet=CharSet.Auto)]
		public static extern int InternetAutodial(uint dwFlags, IntPtr hwndParent);
		
		[DllImport("wininet.dll",
			 EntryPoint="InternetAutodialHangup",
			 CharSet=CharSet.Auto)]
		public static extern int InternetAutodialHangup(uint dwReserved);

		#endregion

		/// <summary>
		/// Only the return value is used. The connection-type bits written to flags are discarded,
		/// so a caller cannot tell LAN from modem or proxy here.
		/// </summary>
		public static bool IsConnected()
		{
			uint flags;

			// if result is 1 that means the system has an active Internet connection

			return (InternetGetConnectedState(out flags, 0)==1);
		}

		public static bool Dial()
		{
			// Gives 0x3 and passes a null parent window, which InternetAutodial requires. Without
			// ForceOnline an offline system gets FALSE and nothing is dialed.
			uint flags = (uint)AutodialEnum.InternetAutodialForceUnattended|(uint)AutodialEnum.InternetAutodialForceOnline;

			return InternetAutodial(flags, IntPtr.Zero)==1;
		}

		public static bool Hangup()
		{
			// Hangs up a connection opened by Dial above; zero is the required reserved value.
			// Connections opened by InternetDial with FORCE_ASYNC must use InternetHangUp instead.
			return InternetAutodialHangup(0)==1;
		}
	}
}
