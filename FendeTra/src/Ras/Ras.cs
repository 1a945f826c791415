/*
 * A P/Invoke layer over Windows Remote Access Service. The Ras class declares the rasapi32 entry
 * points, and RasCheck turns any nonzero return into a RasException whose text comes from
 * RasGetErrorString. GetEntryNames shows the calling pattern for the enumerate functions: size an
 * array, set each element's dwSize, call, and retry with a larger array when the buffer is too
 * small. The structs copy the native layouts, using the same CharSet.Auto as the declarations so
 * their strings marshal consistently, and the classes set dwSize to their own marshalled size when
 * constructed.
 */
namespace FendeTra.Ras {
  using System;
  using System.Text;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The rasapi32.dll calls used by the RAS components. Every call returns 0 or a RAS error code.
  /// </summary>
  internal class Ras {
    public const uint ERROR_INVALID_HANDLE = 6;
    /// <summary>
    /// Returned by the enumerate calls when the array passed is smaller than what they need to
    /// write.
    /// </summary>
    public const uint ERROR_BUFFER_TOO_SMALL = 603;

    /// <summary>
    /// lpcb carries the buffer size in bytes in both directions; lpcConnections receives the number
    /// of entries written.
    /// </summary>
    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasEnumConnections([In, Out] RASCONN[] lprasconn, ref int lpcb, out int lpcConnections);

    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasEnumEntries(string reserved, string lpszPhonebook, [In, Out] RASENTRYNAME[] lprasentryname, ref int lpcb, out int lpcEntries);

    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasConnectionNotification(IntPtr hrasconn, IntPtr hEvent, RASNOTIFICATION dwFlags);

    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasGetConnectStatus(IntPtr hrasconn, [In, Out] RASCONNSTATUS lprasconnstatus);

    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasDial(RASDIALEXTENSIONS lpRasDialExtensions, string lpszPhonebook, RASDIALPARAMS lpRasDialParams, uint dwNotifierType, RasDialFunc1 lpvNotifier, ref IntPtr lphRasConn);

    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasHangUp(IntPtr hrasconn);

    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasGetConnectionStatistics(IntPtr hrasconn, [In, Out] RasStats lpStatistics);

    /// <summary>
    /// Writes the message into lpszErrorString; cBufSize is its capacity in characters.
    /// </summary>
    [DllImport("rasapi32.dll", CharSet=CharSet.Auto)]
    public static extern uint RasGetErrorString(uint uErrorValue, StringBuilder lpszErrorString, int cBufSize);

    /// <summary>
    /// Zero is success; any other code becomes a RasException that carries that code.
    /// </summary>
    public static void RasCheck(uint rc) {
      if ( rc != 0 ) throw new RasException(rc);
    }
  }

  public class RasException : Exception {
    /// <summary>
    /// The text is looked up when the exception is built, so the message is fixed before it is
    /// thrown.
    /// </summary>
    public RasException(uint errorCode) : base(Code2RasErrorMessage(errorCode)) {
      this.ErrorCode = errorCode;
    }

    public readonly uint ErrorCode;

    public static string Code2RasErrorMessage(uint errorCode) {
      StringBuilder msg = new StringBuilder(512);
      // If RAS cannot describe the code, the message falls back to the number alone, for example
      // "RAS error 1234".
      if ( Ras.RasGetErrorString(errorCode, msg, msg.Capacity) != 0 ) return "RAS error " + errorCode;
      return msg.ToString();
    }
  }

  /// <summary>
  /// Names of the phonebook entries, as RasEnumEntries lists them from the default phonebook.
  /// </summary>
  public class RasEntry {
    public static string[] GetEntryNames() {
      int size = Marshal.SizeOf(typeof(RASENTRYNAME));
      // Starts with room for one entry; the loop grows the array until RasEnumEntries fits.
      int need = 1;
      while ( true ) {
        RASENTRYNAME[] entries = new RASENTRYNAME[need];
        for ( int i = 0 ; i < entries.Length ; i++ ) {
          // RAS checks dwSize to learn which structure layout the caller passes.
          entries[i].dwSize = size;
        }
        int byteCount = size * need;
        uint rc = Ras.RasEnumEntries(null, null, entries, ref byteCount, out need);
        // On ERROR_BUFFER_TOO_SMALL byteCount holds the size the entries need.
        if ( rc == Ras.ERROR_BUFFER_TOO_SMALL ) {
          // If RAS asks for three entries' worth of bytes, need becomes 3 for the next pass.
          need = byteCount / size;
          continue;
        }
        Ras.RasCheck(rc);
        // need now holds the count RAS wrote, which may be zero and then gives an empty array.
        string[] names = new string[need];
        for ( int i = 0 ; i < need ; i++ ) {
          names[i] = entries[i].szEntryName;
        }
        return names;
      }
    }
  }

  public enum RasNotification {
    Connection,
    Disconnection
  }

  public delegate void RasNotifyEventHandler(object sender, RasNotifyEventArgs e);
  public delegate void RasDialNotify1EventHandler(object sender, RasDialNotify1EventArgs e);
  public delegate void RasErrorEventHandler(object sender, RasErrorEventArgs e);
  internal delegate void RasDialNotify2EventHandler(object sender, EventArgs e);

  public class RasDialNotify1EventArgs : EventArgs {
    public IntPtr Handle;
    public uint Message;
    public RASCONNSTATE ConnectionState;
    public uint ErrorCode;
    public uint ExtendedErrorCode;
    public string Text;
    public RasDialNotify1EventArgs(IntPtr handle, uint message, RASCONNSTATE connectionState, uint errorCode, uint extendedErrorCode, string text) {
      Handle = handle;
      Message = message;
      ConnectionState = connectionState;
      ErrorCode = errorCode;
      ExtendedErrorCode = extendedErrorCode;
      Text = text;
    }
  }

  public class RasErrorEventArgs : EventArgs {
    public uint ErrorCode;
    public string ErrorMessage;
    public RasErrorEventArgs(uint errorCode, string errorMessage) {
      ErrorCode = errorCode;
      ErrorMessage = errorMessage;
    }
  }

  [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
  internal struct RASENTRYNAME {
    public int dwSize;
    /// <summary>
    /// A fixed inline buffer; the marshaller reads it up to its first null character.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
    public string szEntryName;
    public int dwFlags;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=261)]
    public string szPhonebookPath;
  }

  [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
  internal class RASCONNSTATUS {
    /// <summary>
    /// Set at construction, so each new instance can go straight to RasGetConnectStatus.
    /// </summary>
    public int dwSize = Marshal.SizeOf(typeof(RASCONNSTATUS));
    public RASCONNSTATE rasconnstate;
    public int dwError;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
    public string szDeviceType;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
    public string szDeviceName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
    public string szPhoneNumber;
  }

  /// <summary>
  /// The RAS_STATS counters of a connection.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class RasStats {
    /// <summary>
    /// As a class, RasStats is passed by reference, and [In, Out] on the declaration copies the
    /// filled counters back.
    /// </summary>
    public int dwSize = Marshal.SizeOf(typeof(RasStats));
    public uint dwBytesXmited;
    public uint dwBytesRcved;
    public uint dwFramesXmited;
    public uint dwFramesRcved;
    public uint dwCrcErr;
    public uint dwTimeoutErr;
    public uint dwAlignmentErr;
    public uint dwHardwareOverrunErr;
    public uint dwFramingErr;
    public uint dwBufferOverrunErr;
    public uint dwCompressionRatioIn;
    public uint dwCompressionRatioOut;
    public uint dwBps;
    public uint dwConnectDuration;
  }

  [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
  internal class RASDIALPARAMS {
    public int dwSize = Marshal.SizeOf(typeof(RASDIALPARAMS));
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
    public string szEntryName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
    public string szPhoneNumber;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
    public string szCallbackNumber;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
    public string szUserName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
    public string szPassword;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szDomain;
    public int dwSubEntry;
    /// <summary>
    /// IntPtr, so the field's width follows the process's pointer size.
    /// </summary>
    public IntPtr dwCallbackId;
  }

  /// <summary>
  /// RasDial's dial extensions. RasConnection passes none (null).
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal class RASDIALEXTENSIONS {
    public int dwSize = Marshal.SizeOf(typeof(RASDIALEXTENSIONS));
    public uint dwfOptions;
    public IntPtr hwndParent;
    public IntPtr reserved;
    public IntPtr reserved1;
    /// <summary>
    /// Embedded by value, so its fields are part of this layout and are counted in dwSize.
    /// </summary>
    public RASEAPINFO RasEapInfo;
  }
}
