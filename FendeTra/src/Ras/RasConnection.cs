namespace FendeTra.Ras {
    using System;
    using System.Diagnostics;
  using System.Threading;
  using System.ComponentModel;
  using System.Resources;
  using System.Reflection;
  using System.ComponentModel.Design;
    
  /// <summary>
  /// Wraps one RAS dial-up connection. Dial returns before the line is up. Progress arrives through
  /// DialNotify1 from a RAS callback, and Disconnected from a background watch thread. Both go
  /// through SynchronizingObject when it is set and reports InvokeRequired; otherwise they run on
  /// those threads.
  /// </summary>
  public class RasConnection : Component, ISupportInitialize {
    /// <summary>
    /// Adding to the container ties this component's disposal to the container.
    /// </summary>
    public RasConnection(IContainer container) {
      container.Add(this);
      this.Init();
    }

    public RasConnection() {
      this.Init();
    }

    /// <summary>
    /// Init runs first, so these arguments replace its defaults. CallbackNumber, EntryName and
    /// Phonebook keep their initial values.
    /// </summary>
    public RasConnection( string phoneNumber, string userName, string password, string domain ) {
      this.Init();
      this._Params.szPhoneNumber = phoneNumber;
      this._Params.szUserName = userName;
      this._Params.szPassword = password;
      this._Params.szDomain = domain;
    }

    /// <summary>
    /// No watch thread is started here, so Disconnected is not raised for this instance.
    /// </summary>
    internal RasConnection( RASCONN conn ) {
      this.Init();

      // note : only for get
      this._Handle = conn.hrasconn;

      // RASCONN holds no number; an empty one makes RasDial use the entry's own number.
      this._Params.szPhoneNumber = "";
      this._Params.szEntryName = conn.szEntryName;
      this._Params.dwSubEntry = conn.dwSubEntry;

      this._Phonebook = conn.szPhonebook;
    }
   
    private void Init() {
      this.InitializeComponent();

      this._Params.szPhoneNumber = "363";
      this._Params.szUserName = "ras";
      this._Params.szPassword = "ras";

      // The delegate is kept in a field because RasDial calls it from native code after Dial has
      // returned. A delegate referenced only by the call could be collected while callbacks are
      // still due.
      this._DialNotifyDelegate = new RasDialFunc1(this.OnDialNotify1);
    }

    private void InitializeComponent() {
      this.components = new Container();
    }

    /// <summary>
    /// In the designer this falls back to the root component when that component implements
    /// ISynchronizeInvoke. At run time it stays null until set, and events are then raised on the
    /// RAS or watch thread.
    /// </summary>
    [Browsable(false), Description("get or set SynchronizingObject")]
    public ISynchronizeInvoke SynchronizingObject {
      get {
        if ( this._SynchronizingObject == null ) {
          if ( this.DesignMode ) {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if ( host != null ) {
              this._SynchronizingObject = host.RootComponent as ISynchronizeInvoke;
            }
          }
        }
        return this._SynchronizingObject;
      }
      set {
        this._SynchronizingObject = value;
      }
    }
 
    /// <summary>
    /// Zero until a dial fills it in, and zero again after HangUp.
    /// </summary>
    [Browsable(false)]
    public IntPtr Handle {
      get { return this._Handle; }
    }

    [Category("Dial Params")]
    public string UserName {
      get { return this._Params.szUserName; }
      set { this._Params.szUserName = value; }
    }

    [Category("Dial Params")]
    public string Password {
      get { return this._Params.szPassword; }
      set { this._Params.szPassword = value; }
    }

    [Category("Dial Params")]
    public string PhoneNumber {
      get { return this._Params.szPhoneNumber; }
      set { this._Params.szPhoneNumber = value; }
    }

    [Category("Dial Params")]
    public string CallbackNumber {
      get { return this._Params.szCallbackNumber; }
      set { this._Params.szCallbackNumber = value; }
    }

    [Category("Dial Params")]
    public string Domain {
      get { return this._Params.szDomain; }
      set { this._Params.szDomain = value; }
    }
    
    [Category("Dial Params")]
    public string Phonebook {
      get { return this._Phonebook; }
      set { this._Phonebook = value; }
    }

    [Category("Dial Params")]
    public string EntryName {
      get { return this._Params.szEntryName; }
      set { this._Params.szEntryName = value; }
    }

		/// <summary>
		/// Starts an asynchronous dial. Failures reported through RasException go to the Error
		/// event and are not thrown to the caller.
		/// </summary>
		public void Dial() {
			// already connected
			if ( this._Handle != IntPtr.Zero ) {
				// check whether the connection is disconncted
				RASCONNSTATUS status = new RASCONNSTATUS();
				uint state;
				state = Ras.RasGetConnectStatus(this._Handle, status);
				// Only ERROR_INVALID_HANDLE clears the handle for a new dial. Any other result,
				// success or error, keeps the existing connection and returns.
				if (state == Ras.ERROR_INVALID_HANDLE) this._Handle = IntPtr.Zero;
				else	return;
			}

			try {
        // Notifier type 1 tells RasDial the callback is a RasDialFunc1, matching
        // _DialNotifyDelegate. With a callback, the call returns before the connection is up.
        Ras.RasCheck(Ras.RasDial(null, this._Phonebook, this._Params, 1, this._DialNotifyDelegate, ref this._Handle));
        // This needs the handle RasDial just wrote, so it must come after it. The watch thread
        // started next waits on this event. It is cleared here, before RAS may set it, so that a
        // drop that comes before the thread runs is not lost.
        this._DisconnEvent.Reset();
        Ras.RasConnectionNotification(this._Handle, this._DisconnEvent.Handle, RASNOTIFICATION.RASCN_Disconnection);
        this.StartWatch();
      }
      catch ( RasException exp ) {
        // A failed dial may still have written a handle; it is released so the next Dial dials.
        this.HangUp();
        this.OnError(exp.ErrorCode, exp.Message);
      }
		}

		/// <summary>
		/// The handle always ends up cleared, even when RasHangUp fails; that failure goes to
		/// Error.
		/// </summary>
		public void HangUp() {
			if ( this._Handle == IntPtr.Zero ) return;

      uint state;
      RASCONNSTATUS status = new RASCONNSTATUS();
			state = Ras.RasGetConnectStatus( this._Handle, status ); 

			// RasHangUp is skipped when the handle is already invalid or the line already reports
			// disconnected.
			if ( state != Ras.ERROR_INVALID_HANDLE && status.rasconnstate != RASCONNSTATE.RASCS_Disconnected ) {
        try {
          Ras.RasCheck(Ras.RasHangUp(this._Handle));
          // Polls the status at most 30 times, 100 ms apart, for the line to drop. After that the
          // handle is cleared whatever the last state was.
          for ( int i = 0 ; i < 30 ; i++ ) {
            state = Ras.RasGetConnectStatus(this._Handle, status); 
            if ( state == Ras.ERROR_INVALID_HANDLE || status.rasconnstate == RASCONNSTATE.RASCS_Disconnected ) {
              break;
            }
            Thread.Sleep(100);
          }
        }
        catch ( RasException exp ) {
          this.OnError(exp.ErrorCode, exp.Message);
        }
      }
			this._Handle = IntPtr.Zero;
		}

		/// <summary>
		/// Never throws RasException. On failure the returned object holds whatever a new RasStats
		/// starts with.
		/// </summary>
		public RasStats GetStats() {
			RasStats stats = new RasStats();
      try {
        Ras.RasCheck(Ras.RasGetConnectionStatistics(this._Handle, stats));
      }
      catch ( RasException ) {
      }
      return stats;
		}

    /// <summary>
    /// Any earlier watcher is stopped first, so at most one thread waits on the shared events.
    /// </summary>
    private void StartWatch() {
      this.StopWatch();
      // Clears a stop signal left set by an earlier StopWatch, which would otherwise end this
      // watch at once. It is cleared before the thread exists, so a StopWatch that comes before
      // the thread's first statement is not undone.
      this._StopEvent.Reset();
      this._WatchThread = new Thread(new ThreadStart(this.RunWatch));
      this._WatchThread.Start();
    }

    private void StopWatch() {
      if ( this._WatchThread == null ) return;

      // A Disconnected handler on the watch thread itself, which ends on its return, is not joined.
      if ( this._WatchThread.IsAlive && this._WatchThread != Thread.CurrentThread ) {
        this._StopEvent.Set();
        this._WatchThread.Join();
      }
      this._WatchThread = null;
    }

    private void RunWatch() {
      WaitHandle[] handles = new WaitHandle[]{this._StopEvent, this._DisconnEvent};
      while ( true ) {
        // WaitAny returns the lowest signalled index, so a stop request wins over a disconnect
        // signalled at the same moment. Either one ends the thread.
        int state = WaitHandle.WaitAny(handles);
        if ( state == 0 ) return;
        if ( state == 1 ) {
          this.OnDisconnected();
          Debug.WriteLine("Dis connected");
          return;
        }
      }
    }

    /// <summary>
    /// Called by RAS on its own thread for each state change during a dial. The text is the RAS
    /// error message when dwError is nonzero, otherwise the resource string for the state. Invoke
    /// is synchronous, so Connected is raised only after the DialNotify1 handlers return.
    /// </summary>
    private void OnDialNotify1( IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError ) {
      RasDialNotify1EventHandler handler = this.DialNotify1;
      if ( handler == null ) {
        if ( rascs == RASCONNSTATE.RASCS_Connected ) this.OnConnected();
        return;
      }
      string msg = "";
			if ( dwError != 0 ) {
        msg = RasException.Code2RasErrorMessage(dwError);
      }
			else {
        msg = RasConnection.GetRasConnStateMessage(rascs);
      }
      RasDialNotify1EventArgs e = new RasDialNotify1EventArgs( hrasconn, unMsg, rascs, dwError, dwExtendedError, msg );
      if ( this.SynchronizingObject != null && this.SynchronizingObject.InvokeRequired ) {
        SynchronizingObject.Invoke(handler, new object[]{this,e});
      }
      else {
        handler(this, e);
      }
      if ( e.ConnectionState == RASCONNSTATE.RASCS_Connected )
        this.OnConnected();
    }

    private void OnError(uint errorCode, string errorMessage) {
      if ( this.Error == null ) return;
      RasErrorEventArgs e = new RasErrorEventArgs(errorCode, errorMessage);
      if ( this.SynchronizingObject != null && this.SynchronizingObject.InvokeRequired ) {
        this.SynchronizingObject.Invoke(this.Error, new object[]{this,e});
      }
      else {
        this.Error(this, e);
      }
    }

    private void OnConnected() {
      EventHandler handler = this.Connected;
      if ( handler == null ) return;
      EventArgs e = new EventArgs();
      if ( this.SynchronizingObject != null && this.SynchronizingObject.InvokeRequired ) {
        this.SynchronizingObject.Invoke(handler, new object[]{this,e});
      }
      else {
        handler(this,e);
      }
    }

    /// <summary>
    /// Posted with BeginInvoke, so the watch thread never waits for the synchronizing thread,
    /// which may itself be joining it in StopWatch.
    /// </summary>
    private void OnDisconnected() {
      EventHandler handler = this.Disconnected;
      if ( handler == null ) return;
      EventArgs e = new EventArgs();
      if ( this.SynchronizingObject != null && this.SynchronizingObject.InvokeRequired ) {
        this.SynchronizingObject.BeginInvoke(handler, new object[]{this,e});
      }
      else {
        handler(this,e);
      }
    }

    /// <summary>
    /// Looks up a resource string named after the enum member. The result is null when the resource
    /// set has no such entry.
    /// </summary>
    private static string GetRasConnStateMessage( RASCONNSTATE state ) {
      string msg = "";
      if ( _Res != null )
        msg = (string)_Res.GetObject(state.ToString().Trim());
      return msg;
    }

    /// <summary>
    /// Stops the watch thread but does not hang up, so a dialed connection outlives the component.
    /// The wait handles are closed.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        this.StopWatch();
        this._ConnEvent.Close();
        this._DisconnEvent.Close();
        this._StopEvent.Close();
      }
      base.Dispose(disposing);
    }

    #region ISupportInitialize Members
    public void BeginInit() {
      this._Initializing = true;
    }

    public void EndInit() {
      this._Initializing = false;
    }
    #endregion


    internal event RasDialNotify2EventHandler DialNotify2;
    public event RasDialNotify1EventHandler DialNotify1;
    public event RasErrorEventHandler Error;
    public event EventHandler Connected;
    public event EventHandler Disconnected;

    private RASDIALPARAMS _Params = new RASDIALPARAMS();
    private string _Phonebook = "";
    private Container components = null;

    private IntPtr _Handle;
    private ManualResetEvent _ConnEvent = new ManualResetEvent(false);
    private ManualResetEvent _DisconnEvent = new ManualResetEvent(false);
    private ManualResetEvent _StopEvent = new ManualResetEvent(false);
    private RasDialFunc1 _DialNotifyDelegate;

    private bool _Initializing;
    private ISynchronizeInvoke _SynchronizingObject;
    private Thread _WatchThread; 
    private static ResourceManager _Res;

    /// <summary>
    /// The resources are loaded lazily from this assembly under the base name Ras.Resources. A
    /// missing resource set shows up on the first lookup, not here.
    /// </summary>
    static RasConnection() {
      _Res = new ResourceManager("Ras.Resources", Assembly.GetAssembly(typeof(RasConnection)));
    }
  }
}
