using System;

namespace FendeTra.Ras
{
	/// <summary>
	/// Zezwala określić protokół używany przez narzędzie RAS.
	/// </summary>
	public enum EntryProtocols
	{
		/// <summary>
		/// NetBeui
		/// </summary>
		RASNP_NetBEUI = 0x00000001,
		/// <summary>
		/// IPX
		/// </summary>
		RASNP_Ipx = 0x00000002,
		/// <summary>
		/// TCP/IP
		/// </summary>
		RASNP_Ip = 0x00000004
	}

	/// <summary>
	/// Zezwala określić ramkowanie protokołu używanego na połączeniu.
	/// </summary>
	public enum EntryFramingProtocols
	{
		/// <summary>
		/// PPP.
		/// </summary>
		RASFP_Ppp = 0x00000001,
		/// <summary>
		/// SLIP.
		/// </summary>
		RASFP_Slip = 0x00000002,
		/// <summary>
		/// RAS (AsyBEUI) - RAS framing protocol used with Windows NT 3.5 and later.
		/// </summary>
		RASFP_Ras = 0x00000004
	}

	/// <summary>
	/// Opisuje typ połączenia.
	/// </summary>
	public enum EntryTypes
	{
		/// <summary>
		/// Połączenie przez modem lub kartę ISDN.
		/// </summary>
		RASET_Phone = 1,
		/// <summary>
		/// Wirtualne połączenie przez siec VPN (Virtual Private Network).
		/// </summary>
		RASET_Vpn,
		/// <summary>
		/// Połączenie bezpośrednie.
		/// </summary>
		RASET_Direct,
		/// <summary>
		/// Połączenie internetowe.
		/// </summary>
		RASET_Internet

	}

	/// <summary>
	/// Zezwala określić sposób szyfrowania.
	/// </summary>
	public enum EncryptionTypes
	{
		/// <summary>
		/// Szyfrowanie nie jest wymagane.
		/// </summary>
		ET_None,
		/// <summary>
		/// Szyfrowanie jest wymagane.
		/// </summary>
		ET_Require,
		/// <summary>
		/// Szyfrowanie jest wymagane z maksymalnym kluczem.
		/// </summary>
		ET_RequireMax,
		/// <summary>
		/// Szyfrowanie jest opcjonalne.
		/// </summary>
		ET_Optional
	}

	/// <summary>
	/// Identyfikator GUID.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public struct GUID
	{
		/// <summary>
		/// Laid out field by field as the native GUID, 16 bytes in all: Data4 is an inline array of
		/// exactly 8 bytes.
		/// </summary>
		public uint Data1;
		public ushort Data2;
		public ushort Data3;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] Data4;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public struct RASIPADDR
	{
		/// <summary>
		/// Four bytes of an IPv4 address, stored in the order of these fields.
		/// </summary>
		private byte a;
		private byte b;
		private byte c;
		private byte d;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	struct LUID
	{
		int LowPart;
		int HighPart;
	}


	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	internal struct RASDEVINFO
	{
		/// <summary>
		/// Native RAS calls check dwSize against the struct size, so it must be set before the
		/// struct is passed in.
		/// </summary>
		public int dwSize;
		/// <summary>
		/// Sizes count the terminating null, e.g. 17 holds a 16-character device type.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 17)]
		public string szDeviceType;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 129)]
		public string szDeviceName;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	internal struct RASCONN
	{
		public int dwSize;
		public IntPtr hrasconn;
		/// <summary>
		/// 257 holds a 256-character entry name plus its terminator.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 257)]
		public string szEntryName;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 17)]
		public string szDeviceType;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 129)]
		public string szDeviceName;
		/// <summary>
		/// 260 is the Windows MAX_PATH length, terminator included.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szPhonebook;
		public int dwSubEntry;
		public GUID guidEntry;
	}

	/// <summary>
	/// With no StructLayout attribute, a struct still gets the default sequential layout.
	/// </summary>
	internal struct RASEAPINFO
	{
		public UInt32 dwSizeofEapInfo;
		public IntPtr pbEapInfo;
	}

	public enum RASCONNSTATE
	{
		RASCS_OpenPort,
		RASCS_PortOpened,
		RASCS_ConnectDevice,
		RASCS_DeviceConnected,
		RASCS_AllDevicesConnected,
		RASCS_Authenticate,
		RASCS_AuthNotify,
		RASCS_AuthRetry,
		RASCS_AuthCallback,
		RASCS_AuthChangePassword,
		RASCS_AuthProject,
		RASCS_AuthLinkSpeed,
		RASCS_AuthAck,
		RASCS_ReAuthenticate,
		RASCS_Authenticated,
		RASCS_PrepareForCallback,
		RASCS_WaitForModemReset,
		RASCS_WaitForCallback,
		RASCS_Projected,
		RASCS_StartAuthentication, 
		RASCS_CallbackComplete, 
		RASCS_LogonNetwork, 
		RASCS_SubEntryConnected, 
		RASCS_SubEntryDisconnected, 
		/// <summary>
		/// Interactive and Connected start new ranges at 4096 and 8192. The members after each
		/// count on from those values.
		/// </summary>
		RASCS_Interactive = 4096,
		RASCS_RetryAuthentication,
		RASCS_CallbackSetByCaller,
		RASCS_PasswordExpired,
		RASCS_InvokeEapUI,
		RASCS_Connected = 8192,
		RASCS_Disconnected,


		/// <summary>
		/// These share values with RASCS_Interactive and RASCS_Connected, as range bases for
		/// telling paused and final states apart.
		/// </summary>
		RASCS_PAUSED = 4096,
		RASCS_DONE = 8192
	}

	internal enum RASNOTIFICATION : uint
	{
		RASCN_Connection = 0x00000001,
		RASCN_Disconnection = 0x00000002,
		RASCN_BandwidthAdded = 0x00000004,
		RASCN_BandwidthRemoved = 0x00000008,
		/// <summary>
		/// The four notification bits combined.
		/// </summary>
		RASCN_All = 0x0000000F

	}

	/// <summary>
	/// delegat
	/// </summary>
	internal delegate void RasDialFunc(uint unMsg, RASCONNSTATE rasconnstate, int dwError);

	/// <summary>
	/// delegat
	/// </summary>
	internal delegate void RasDialFunc1(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError);



	/// <summary>
	/// Opcje połączenia RAS.
	/// </summary>
	public enum EntryOptions : uint
	{
		/// <summary>
		/// Use country and area codes.
		/// </summary>
		RASEO_UseCountryAndAreaCodes = 0x00000001,
		/// <summary>
		/// Use a specific IP address--The RASEO_SpecificIpAddr flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_SpecificIpAddr = 0x00000002,
		/// <summary>
		/// Use specific name servers--The RASEO_SpecificNameServers flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_SpecificNameServers = 0x00000004,
		/// <summary>
		/// Use IP header compression
		/// </summary>
		RASEO_IpHeaderCompression = 0x00000008,
		/// <summary>
		/// Use remote gateway--The RASEO_RemoteDefaultGateway flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RemoteDefaultGateway = 0x00000010,
		/// <summary>
		/// Disable Link Control Protocol (LCP) extensions.
		/// </summary>
		RASEO_DisableLcpExtensions = 0x00000020,
		/// <summary>
		/// Display dialog box with terminal window before dialing.
		/// </summary>
		RASEO_TerminalBeforeDial = 0x00000040,
		/// <summary>
		/// Display dialog box with terminal window after dialing.
		/// </summary>
		RASEO_TerminalAfterDial = 0x00000080,
		/// <summary>
		/// Use lights on modem.
		/// </summary>
		RASEO_ModemLights = 0x00000100,
		/// <summary>
		/// Use software compression.
		/// </summary>
		RASEO_SwCompression = 0x00000200,
		/// <summary>
		/// Require encrypted password.
		/// </summary>
		RASEO_RequireEncryptedPw = 0x00000400,
		/// <summary>
		/// Require Microsoft-encrypted password.
		/// </summary>
		RASEO_RequireMsEncryptedPw = 0x00000800,
		/// <summary>
		/// Require data encryption.
		/// </summary>
		RASEO_RequireDataEncryption = 0x00001000,
		/// <summary>
		/// Use network logon.
		/// </summary>
		RASEO_NetworkLogon = 0x00002000,
		/// <summary>
		/// Use logon credentials--The RASEO_UseLogonCredentials flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_UseLogonCredentials = 0x00004000,
		/// <summary>
		/// Promote alternate numbers--The RASEO_PromoteAlternates flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_PromoteAlternates = 0x00008000,
		/// <summary>
		/// Protect stored files by setting file permissions.
		/// </summary>
		RASEO_SecureLocalFiles = 0x00010000,
		/// <summary>
		/// Require EAP--The RASEO_RequireEAP flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequireEAP = 0x00020000,
		/// <summary>
		/// Require Password Authentication Protocol (PAP)--The RASEO_RequirePAP flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequirePAP = 0x00040000,
		/// <summary>
		/// Require Shiva Password Authentication Protocol (SPAP)--The RASEO_RequireSPAP flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequireSPAP = 0x00080000,
		/// <summary>
		/// Use custom scripting. Set this flag in the dwfOptions2 member of RASENTRY.
		/// Mask for all custom options to pass to RasSetEntryDialParams(). Custom options currently include the following:
		/// RASEO_PreviewPhoneNumber | RASEO_SharedPhoneNumbers | RASEO_PreviewUserPw | RASEO_PreviewDomain | RASEO_ShowDialingProgress
		/// --The RASEO_Custom flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_Custom = 0x00100000,
		/// <summary>
		/// Display dialog box with phone number to be dialed before dialing.
		/// </summary>
		RASEO_PreviewPhoneNumber = 0x00200000,
		/// <summary>
		/// Show common numbers dialog box--The RASEO_SharedPhoneNumbers flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_SharedPhoneNumbers = 0x00800000,
		/// <summary>
		/// Display dialog box with user name and password (with or without domain) to be used to log on to remote computer before dialing.
		/// </summary>
		RASEO_PreviewUserPw = 0x01000000,
		/// <summary>
		/// Display dialog box with user name to be used to log on to remote computer before dialing.
		/// </summary>
		RASEO_PreviewDomain = 0x02000000,
		/// <summary>
		/// Display dialog box that shows the progress of the connection. Do not use with the Windows NT 3.51 RAS server.
		/// </summary>
		RASEO_ShowDialingProgress = 0x04000000,
		/// <summary>
		/// Require CHAP--The RASEO_RequireCHAP flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequireCHAP = 0x08000000,
		/// <summary>
		/// Require MS-CHAP--The RASEO_RequireMsCHAP flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequireMsCHAP = 0x10000000,
		/// <summary>
		/// Require MS-CHAP 2--The RASEO_RequireMsCHAP2 flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequireMsCHAP2 = 0x20000000,
		/// <summary>
		/// Require Windows 95 MS-CHAP--The RASEO_RequireW95MSCHAP flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_RequireW95MSCHAP = 0x40000000,
		/// <summary>
		/// Use custom scripting. Set this flag in the dwfOptions2 member of RASENTRY
		/// --The RASEO_CustomScript flag is not supported in Windows NT 4.0 or earlier.
		/// </summary>
		RASEO_CustomScript = 0x80000000

	}

}
