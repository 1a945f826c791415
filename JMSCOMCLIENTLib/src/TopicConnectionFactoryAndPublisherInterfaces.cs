/*
 * Declares, for .NET callers, two COM interfaces from a JMS client type library. The first
 * configures a broker connection and creates topic connections. The second publishes messages to
 * topics. Neither interface has managed code. Each method is an InternalCall stub that the runtime
 * routes to the COM object behind the wrapper, passing strings as BSTRs and objects as COM
 * interface pointers. A factory is set up through an initialize variant or the setters, and then
 * createTopicConnection or createTopicConnection2 returns a CJMSTopicConnection. A publisher sends
 * CJMSMessage objects either to its own topic or to a topic the caller passes in.
 */
namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// ComImport marks this interface as defined by COM rather than by .NET. The Guid must
    /// therefore equal the interface ID that the COM object answers to in QueryInterface. If the
    /// two differ, casting a wrapper to IJMSTopicConnectionFactory fails at run time, even though
    /// the code compiles.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [global::System.Runtime.InteropServices.GuidAttribute("4E8E3C59-433D-426B-A7CE-9ABEA21E326A")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface IJMSTopicConnectionFactory : IJMSObject
    {
        /// <summary>
        /// equals, clone and toString repeat members of IJMSObject. A COM vtable begins with its
        /// base interface's slots, and a .NET ComImport interface does not take those slots from
        /// its managed base interface. These three must stay first and in this order, or every
        /// later call lands in the wrong slot. equals hands over its argument as an interface
        /// pointer and answers with an Int32, not a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int equals([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSObject obj);
        
        /// <summary>
        /// The result is typed as the base CJMSObject. To use it as a factory, the caller must cast
        /// it, and the runtime turns that cast into a QueryInterface on the underlying COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        JMSCOMCLIENTLib.CJMSObject clone();
        
        /// <summary>
        /// The BSTR that comes back is copied into a managed string, and the marshaller then frees
        /// it, so the caller has nothing to release.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string toString();
        
        /// <summary>
        /// The 2xx dispatch IDs number this interface's own members. Late-bound callers going
        /// through IDispatch find members by these IDs, so renumbering breaks them even if the
        /// names stay the same. initialize1 gives the broker as one URL string. A null managed
        /// string crosses as a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(201)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void initialize1([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerURL);
        
        /// <summary>
        /// initialize2 describes the broker by host, port and protocol as separate values, and adds
        /// a default user name and password. The port crosses as a plain 32-bit integer, and
        /// nothing on the managed side checks its range.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(202)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void initialize2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerHostName, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 brokerPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerProtocol, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultUserName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// initialize3 has the same shape as initialize2, except that the fourth argument is a
        /// connectID instead of a default user name. Both are BSTRs in the same position, so mixing
        /// up the two calls compiles and marshals without complaint.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(203)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void initialize3([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerHostName, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 brokerPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerProtocol, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// initialize4 pairs the single-URL form of initialize1 with a connectID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(204)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void initialize4([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerURL, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectID);
        
        /// <summary>
        /// initialize5 pairs the single-URL form with a default user name and password, in that
        /// order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(205)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void initialize5([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerURL, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultUserName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// initialize6 combines initialize4 and initialize5: URL, then connectID, then user name,
        /// then password. All four are BSTRs, so the argument order is the only thing that tells
        /// them apart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(206)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void initialize6([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerURL, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultUserName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// Takes no arguments and returns the new connection as an interface pointer wrapped as
        /// CJMSTopicConnection. createTopicConnection2 is the variant that supplies a user name and
        /// password on each call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(207)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        JMSCOMCLIENTLib.CJMSTopicConnection createTopicConnection();
        
        /// <summary>
        /// The user name and password go across as two BSTRs, in that order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(208)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        JMSCOMCLIENTLib.CJMSTopicConnection createTopicConnection2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string username, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string password);
        
        /// <summary>
        /// The getters from here through getTcpNoDelay read the factory's settings back. String
        /// results come back as BSTRs that the marshaller copies and frees.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(209)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getBrokerHostName();
        
        /// <summary>
        /// Comes back as a plain Int32, the same width that initialize2, initialize3 and
        /// setBrokerPort accept.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(210)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getBrokerPort();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(211)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getBrokerProtocol();
        
        /// <summary>
        /// Reads back the single-string broker form that initialize1, initialize4, initialize5,
        /// initialize6 and setBrokerURL take.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(212)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getBrokerURL();
        
        /// <summary>
        /// Pairs with setClientID, dispatch ID 225. None of the initialize variants on this
        /// interface takes a client ID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(213)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getClientID();
        
        /// <summary>
        /// Reads back the value that initialize3, initialize4, initialize6 and setConnectID accept.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(214)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getConnectID();
        
        /// <summary>
        /// Returns one string, and setConnectionURLs takes one string. Any list inside that string
        /// is left to the COM side, because nothing here splits or parses it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(215)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getConnectionURLs();
        
        /// <summary>
        /// Reads back the default password supplied through initialize2, initialize3, initialize5
        /// or initialize6.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(216)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getDefaultPassword();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(217)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getDefaultUser();
        
        /// <summary>
        /// getLoadBalancing, getSequential and getTcpNoDelay each return an Int32. These
        /// declarations fix only the width, not which values mean on or off.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(218)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getLoadBalancing();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(219)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getSequential();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(220)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getTcpNoDelay();
        
        /// <summary>
        /// setBrokerHostName, setBrokerPort and setBrokerProtocol write the parts that initialize2
        /// and initialize3 take together. setBrokerURL, dispatch ID 224, writes the single-string
        /// form. These declarations do not show how the COM object reconciles the two forms.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(221)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBrokerHostName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerHostName);
        
        /// <summary>
        /// Takes the port as an Int32. Any range rule belongs to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(222)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBrokerPort([global::System.Runtime.InteropServices.InAttribute()] System.Int32 brokerPort);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(223)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBrokerProtocol([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerProtocol);
        
        /// <summary>
        /// Writes the single-string broker form that getBrokerURL reads back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(224)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBrokerURL([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string brokerURL);
        
        /// <summary>
        /// Each call is a separate COM round trip. Configuring several settings therefore means
        /// several calls, with no grouping into one step.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(225)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setClientID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string clientID);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(226)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setConnectID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectID);
        
        /// <summary>
        /// Takes the whole set of connection URLs as one BSTR, matching the one string that
        /// getConnectionURLs returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(227)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setConnectionURLs([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string connectionURLs);
        
        /// <summary>
        /// setLoadBalancing, setSequential and setTcpNoDelay take the same Int32 flags that their
        /// getters return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(228)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setLoadBalancing([global::System.Runtime.InteropServices.InAttribute()] System.Int32 loadBalancing);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(229)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setSequential([global::System.Runtime.InteropServices.InAttribute()] System.Int32 sequential);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(230)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setTcpNoDelay([global::System.Runtime.InteropServices.InAttribute()] System.Int32 tcpNoDelay);
        
        /// <summary>
        /// From here on, set and get members alternate in pairs: 231/232, 233/234 and 235/236.
        /// Because declaration order is vtable order, new members belong after
        /// getTCPConnectionTimeout, not between existing ones.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(231)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setMonitorInterval([global::System.Runtime.InteropServices.InAttribute()] System.Int32 interval);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(232)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getMonitorInterval();
        
        /// <summary>
        /// Writes the default batch size as an Int32, and getDefaultTxnBatchSize reads it back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(233)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDefaultTxnBatchSize([global::System.Runtime.InteropServices.InAttribute()] System.Int32 txnBatchSize);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(234)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getDefaultTxnBatchSize();
        
        /// <summary>
        /// The timeout crosses as a bare Int32. These declarations state no unit for it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(235)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setTCPConnectionTimeout([global::System.Runtime.InteropServices.InAttribute()] System.Int32 tcpTimeout);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(236)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getTCPConnectionTimeout();
    }
    
    /// <summary>
    /// A second ComImport interface with its own Guid, deriving from IJMSMessageProducer. As with
    /// the factory, the Guid has to match what the COM object answers to, or the cast from a
    /// wrapper fails.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [global::System.Runtime.InteropServices.GuidAttribute("ED6FBAE8-B5FD-4A53-8EF1-486EB7AD1EBF")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface IJMSTopicPublisher : IJMSMessageProducer
    {
        /// <summary>
        /// The same three members, with the same dispatch IDs 101 to 103 as in the factory, are
        /// repeated here. The managed base interface does not supply their vtable slots, so they
        /// must stay first and in this order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int equals([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSObject obj);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        JMSCOMCLIENTLib.CJMSObject clone();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string toString();
        
        /// <summary>
        /// The 2xx group, from close through setTimeToLive, comes before the 3xx publishing
        /// members. Moving any of them shifts every later vtable slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(201)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void close();
        
        /// <summary>
        /// The flag is read back as an Int32 and written through setDisableMessageID, whose
        /// parameter is likewise an Int32.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(202)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getDisableMessageID();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(203)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDisableMessageID([global::System.Runtime.InteropServices.InAttribute()] System.Int32 disableBOOL);
        
        /// <summary>
        /// Pairs with setDisableMessageTimestamp below, using the same Int32 form as the message-ID
        /// pair.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(204)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getDisableMessageTimestamp();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(205)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDisableMessageTimestamp([global::System.Runtime.InteropServices.InAttribute()] System.Int32 disableBOOL);
        
        /// <summary>
        /// Takes the JMSDeliveryMode enum, which the runtime marshals as its underlying integer.
        /// publish2 and publish4 take the mode as a raw Int32 instead, so an enum value passed to
        /// them needs a cast to int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(206)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDeliveryMode([global::System.Runtime.InteropServices.InAttribute()] JMSCOMCLIENTLib.JMSDeliveryMode mode);
        
        /// <summary>
        /// getPriority and setPriority move the priority as an Int32. These declarations show no
        /// range.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(207)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getPriority();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(208)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setPriority([global::System.Runtime.InteropServices.InAttribute()] System.Int32 priority);
        
        /// <summary>
        /// getTimeToLive and setTimeToLive use a 32-bit value. These declarations state no unit for
        /// it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(209)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getTimeToLive();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(210)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setTimeToLive([global::System.Runtime.InteropServices.InAttribute()] System.Int32 timeToLive);
        
        /// <summary>
        /// Returns the publisher's topic as an interface pointer wrapped as CJMSTopic. The 3xx
        /// dispatch IDs mark the members specific to topic publishing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(301)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        JMSCOMCLIENTLib.CJMSTopic getTopic();
        
        /// <summary>
        /// publish takes only the message. publish2 adds mode, priority and ttl on each call, and
        /// publish3 and publish4 add an explicit target topic. Each variant is a separate member
        /// with its own dispatch ID, and its name suffix is how a caller picks one.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(302)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void publish([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSMessage pMessage);
        
        /// <summary>
        /// mode, priority and ttl follow the message in that order, all as Int32. The same three
        /// appear, in the same order, at the end of publish4.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(303)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void publish2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSMessage pMessage, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 mode, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 priority, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 ttl);
        
        /// <summary>
        /// Here the topic comes before the message, the reverse of how publish3's name reads next
        /// to publish. Both are interface pointers of different types, so swapping them does not
        /// compile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(304)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void publish3([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSTopic pTopic, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSMessage pMessage);
        
        /// <summary>
        /// Takes the topic, then the message, then mode, priority and ttl. This combines publish2
        /// and publish3 in one call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(305)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void publish4([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSTopic pTopic, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] JMSCOMCLIENTLib.CJMSMessage pMessage, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 mode, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 priority, [global::System.Runtime.InteropServices.InAttribute()] System.Int32 ttl);
    }
}
