/*
 * Declares the managed view of a native COM queue connection factory, through which callers set
 * broker location, credentials and tuning values and then obtain queue connections. No member has
 * a managed body: each is InternalCall, so the runtime forwards the call to the COM object through
 * its vtable slot, or through IDispatch by DispId for late-bound callers. Configuration goes in
 * through one of the initialize variants or the set methods, and connections come out of
 * createQueueConnection or createQueueConnection2. What the native object keeps between those
 * calls is decided on the native side.
 */
namespace JMSCOMCLIENTLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the interface to the native interface ID used in
    /// QueryInterface. TypeLibType 4160 combines the FDual and FDispatchable flags, so the object
    /// can be called both through the vtable and through IDispatch using the DispIds below.
    /// </summary>
    [ComImport()]
    [Guid("0273E6F2-C86D-4203-B5D7-A40663F9CB1C")]
    [TypeLibType(4160)]
    public interface IJMSQueueConnectionFactory : IJMSObject {

        /// <summary>
        /// equals, clone and toString are declared again here because a ComImport interface builds
        /// its vtable only from its own members, in declaration order; dropping or moving them
        /// would shift every later slot. equals returns a raw 32-bit int rather than a marshalled
        /// bool, so callers must interpret the value themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        int equals([In] [MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();

        /// <summary>
        /// COM has no overloading, so each combination of initialization arguments gets its own
        /// name and DispId. initialize1 takes only a broker URL string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void initialize1([In] [MarshalAs(UnmanagedType.BStr)] string brokerURL);

        /// <summary>
        /// initialize2 and initialize3 have identical parameter types and differ only in whether
        /// the fourth string is a default user name or a connect ID, so the compiler will not catch
        /// a call to the wrong one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        void initialize2(
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerHostName, 
            [In] int brokerPort, 
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerProtocol, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultUserName, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultPassword);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        void initialize3(
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerHostName, 
            [In] int brokerPort, 
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerProtocol, 
            [In] [MarshalAs(UnmanagedType.BStr)] string connectID, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultPassword);

        /// <summary>
        /// initialize4 to initialize6 take a URL in place of host, port and protocol, and add a
        /// connect ID, default credentials, or both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        void initialize4(
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerURL, 
            [In] [MarshalAs(UnmanagedType.BStr)] string connectID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        void initialize5(
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerURL, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultUserName, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultPassword);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        void initialize6(
            [In] [MarshalAs(UnmanagedType.BStr)] string brokerURL, 
            [In] [MarshalAs(UnmanagedType.BStr)] string connectID, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultUserName, 
            [In] [MarshalAs(UnmanagedType.BStr)] string defaultPassword);

        /// <summary>
        /// The returned connection arrives through the Interface marshaller as a runtime-callable
        /// wrapper; the native reference stays held until that wrapper is released or collected, so
        /// Marshal.ReleaseComObject is the way to drop it at a known point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSQueueConnection createQueueConnection();

        /// <summary>
        /// Same result type as createQueueConnection, but the user name and password are passed as
        /// arguments on this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSQueueConnection createQueueConnection2(
            [In] [MarshalAs(UnmanagedType.BStr)] string username, 
            [In] [MarshalAs(UnmanagedType.BStr)] string password);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getBrokerHostName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        int getBrokerPort();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getBrokerProtocol();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(212)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getBrokerURL();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(213)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getClientID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(214)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getConnectID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(215)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getConnectionURLs();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(216)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getDefaultPassword();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(217)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getDefaultUser();

        /// <summary>
        /// getLoadBalancing, getSequential, getTcpNoDelay and their setters carry plain 32-bit ints
        /// with no marshalling conversion, so any value a caller passes reaches the native side
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(218)]
        int getLoadBalancing();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(219)]
        int getSequential();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(220)]
        int getTcpNoDelay();

        /// <summary>
        /// The setters continue the DispId numbering after the getters, from 221 onward. Late-bound
        /// callers depend on these exact numbers, so renumbering breaks them even when the vtable
        /// order is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(221)]
        void setBrokerHostName([In] [MarshalAs(UnmanagedType.BStr)] string brokerHostName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(222)]
        void setBrokerPort([In] int brokerPort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(223)]
        void setBrokerProtocol([In] [MarshalAs(UnmanagedType.BStr)] string brokerProtocol);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(224)]
        void setBrokerURL([In] [MarshalAs(UnmanagedType.BStr)] string brokerURL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(225)]
        void setClientID([In] [MarshalAs(UnmanagedType.BStr)] string clientID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(226)]
        void setConnectID([In] [MarshalAs(UnmanagedType.BStr)] string connectID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(227)]
        void setConnectionURLs([In] [MarshalAs(UnmanagedType.BStr)] string connectionURLs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(228)]
        void setLoadBalancing([In] int loadBalancing);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(229)]
        void setSequential([In] int sequential);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(230)]
        void setTcpNoDelay([In] int tcpNoDelay);

        /// <summary>
        /// From here each setter is followed directly by its getter, unlike the earlier block where
        /// all getters come before all setters; this interleaving is part of the slot order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(231)]
        void setMonitorInterval([In] int interval);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(232)]
        int getMonitorInterval();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(233)]
        void setDefaultTxnBatchSize([In] int txnBatchSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(234)]
        int getDefaultTxnBatchSize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(235)]
        void setTCPConnectionTimeout([In] int tcpTimeout);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(236)]
        int getTCPConnectionTimeout();
    }
}
