namespace FendeTra.Ras {
  using System.Runtime.InteropServices;
  public abstract class RasConnectionEnumerator {
    // Create a new RasConnection object.  When an object is created using this
    // method, the hrasconn member is defined as well.  All other members,
    // such as the phonebook path are not defined.
    public static RasConnection[] GetConnections() {
      RasConnection[] conns = new RasConnection[0];
      // Starts with room for one entry. On ERROR_BUFFER_TOO_SMALL the loop retries with the count
      // left in need; any other error propagates. With no connections, the empty array is
      // returned.
      int need = 1;
      while( true ) {
        try {
          RASCONN[] rasconns = new RASCONN[need];
          int byteCount = Marshal.SizeOf(typeof(RASCONN)) * need;
          for ( int i = 0 ; i < rasconns.Length ; i++ ) {
            // RAS reads dwSize to tell which structure layout was passed.
            rasconns[i].dwSize = Marshal.SizeOf(typeof(RASCONN));
          }
          Ras.RasCheck(Ras.RasEnumConnections(rasconns, ref byteCount, out need));
          if ( need > 0 ) {
            conns = new RasConnection[need];
            for ( int i = 0 ; i < need ; i++ ) {
              conns[i] = new RasConnection(rasconns[i]);
            }
          }
        }
        catch ( RasException exp ) {
          if ( exp.ErrorCode == Ras.ERROR_BUFFER_TOO_SMALL ) continue;
          else throw;
        }
        break;
      }
      return conns;
    }

    protected RasConnectionEnumerator() {}
  }
}
