namespace FendeTra.Ras {
  using System;
  using System.Threading;
  using System.ComponentModel;
  using System.ComponentModel.Design;

  /// <summary>
  /// Raises Notify when any RAS connection on the machine is made or dropped. Registration happens
  /// at construction, but events flow only while Enabled is true.
  /// </summary>
  public class RasConnectionNotify : Component {
    public RasConnectionNotify(IContainer container) {
      container.Add(this);
      this.InitializeComponent();

      if ( !this.DesignMode ) {
        this._OldConns = RasConnectionEnumerator.GetConnections();
        // A handle of -1 asks RAS to signal for every connection rather than a single one.
        Ras.RasCheck(Ras.RasConnectionNotification(new IntPtr(-1),
          this._NotifyEvent.Handle, RASNOTIFICATION.RASCN_Disconnection | RASNOTIFICATION.RASCN_Connection));
      }
    }

    public RasConnectionNotify() {
      this.InitializeComponent();

      if ( !this.DesignMode ) {
        Ras.RasCheck(Ras.RasConnectionNotification(new IntPtr(-1),
          this._NotifyEvent.Handle, RASNOTIFICATION.RASCN_Disconnection | RASNOTIFICATION.RASCN_Connection));
      }
    }

    private void InitializeComponent() {
      this.components = new Container();
    }

    public event RasNotifyEventHandler Notify;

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

    [Browsable(true)]
    public bool Enabled {
      get { return this._Enabled; }
      // In the designer only the value is stored and no thread is started.
      set {
        if ( value == this._Enabled ) return;
        this._Enabled = value;
        if ( !this.DesignMode ) {
          if ( this._Enabled ) {
            this.StartNotify();
          }
          else {
            this.StopNotify();
          }
        }
      }
    }

    private void StartNotify() {
      // Cleared here, before the thread exists, so a StopNotify that comes before the thread's
      // first statement is not undone.
      this._StopEvent.Reset();
      this._NotifyThread = new Thread(new ThreadStart(this.RunNotify));
      this._NotifyThread.Start();
    }

    public void StopNotify() {
      if ( this._NotifyThread == null ) return;
      this._StopEvent.Set();
      this._NotifyThread.Join();
      this._NotifyThread = null;
    }

    /// <summary>
    /// _NotifyEvent is auto-reset, so each wake consumes one signal. Only the connection count is
    /// compared. A connect and a drop between two wakes cancel out and raise nothing, and several
    /// connects raise a single event.
    /// </summary>
    private void RunNotify() {
      WaitHandle[] handles = new WaitHandle[]{this._StopEvent,this._NotifyEvent};

      // The snapshot is taken again at start, so changes made while disabled are not reported.
      lock ( this ) {
        this._OldConns = RasConnectionEnumerator.GetConnections();
      }
      while ( WaitHandle.WaitAny(handles) != 0 ) {
        // OnNotify is called inside this lock, so Notify handlers run while it is held unless
        // SynchronizingObject posts them to its own thread.
        lock ( this ) {
          RasConnection[]conns = RasConnectionEnumerator.GetConnections();
          int diff = conns.Length - this._OldConns.Length;
          if ( diff > 0 ) {
            this.OnNotify(new RasNotifyEventArgs(RasNotification.Connection));
          }
          else if ( diff < 0 ) {
            this.OnNotify(new RasNotifyEventArgs(RasNotification.Disconnection));
          }
          this._OldConns = conns;
        }
      }
    }

    /// <summary>
    /// Posted with BeginInvoke, so the notify thread never waits for the synchronizing thread,
    /// which may itself be joining it in StopNotify.
    /// </summary>
    private void OnNotify( RasNotifyEventArgs e ) {
      RasNotifyEventHandler handler = this.Notify;
      if ( handler != null ) {
        if ( this._SynchronizingObject != null && this._SynchronizingObject.InvokeRequired ) {
          this._SynchronizingObject.BeginInvoke(handler, new object[]{this,e});
        }
        else {
          handler(this,e);
        }
      }
    }

    /// <summary>
    /// Setting Enabled to false stops and joins a running notify thread, whether or not disposing
    /// is true. The wait handles are closed only when disposing.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      this.Enabled = false;
      if ( disposing ) {
        this._NotifyEvent.Close();
        this._StopEvent.Close();
      }
      base.Dispose(disposing);
    }

    private ISynchronizeInvoke _SynchronizingObject;
    private RasConnection[] _OldConns;
    private Thread _NotifyThread;
    private AutoResetEvent _NotifyEvent = new AutoResetEvent(false);
    private ManualResetEvent _StopEvent = new ManualResetEvent(false);
    private bool _Enabled = false;
    private Container components = null;
  }

  public class RasNotifyEventArgs : EventArgs {
    public RasNotification Notification;
    public RasNotifyEventArgs() {}
    public RasNotifyEventArgs(RasNotification notification) {
      Notification = notification;
    }
  }
}
