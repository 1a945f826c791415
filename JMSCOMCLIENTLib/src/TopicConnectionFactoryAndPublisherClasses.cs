/*
 * Declares two COM-imported classes through which .NET code creates and drives a native JMS
 * client's topic connection factory and topic publisher. Neither class holds any managed state:
 * every member is an extern stub that the runtime forwards to the underlying COM object, so all
 * behaviour, validation and errors come from the native side. The factory is set up through one of
 * the initialize overloads or the individual setters, and createTopicConnection or
 * createTopicConnection2 then returns a CJMSTopicConnection interface pointer. The publisher takes
 * CJMSMessage and CJMSTopic interface pointers and hands them to the native publish calls.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes `new CJMSTopicConnectionFactoryClass()` activate the
    /// registered COM class with that CLSID instead of allocating a managed object, so the Guid
    /// must match the native registration. ClassInterfaceType.None means callers reach it only
    /// through the two listed interfaces.
    /// </summary>
    [ComImport()]
    [Guid("47C22096-324A-49E7-BDE5-0587AF07564F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CJMSTopicConnectionFactoryClass : IJMSTopicConnectionFactory, CJMSTopicConnectionFactory
    {
        
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime marks a body the CLR supplies, routing the call
        /// to the matching COM interface method. The same attribute pair recurs on every member
        /// below. DispId 101 to 103 form the shared object group that the publisher class also
        /// uses, with the same numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(101)]
        public extern virtual int equals([In(), MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The result comes back as a COM interface pointer wrapped in a runtime callable wrapper,
        /// typed as CJMSObject; callers must cast it to a more specific interface themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CJMSObject clone();
        
        /// <summary>
        /// BStr marshalling turns the native BSTR into a .NET string, and the runtime frees the
        /// native buffer once it has copied it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string toString();
        
        /// <summary>
        /// The initialize1 to initialize6 overloads take different argument sets because COM
        /// dispatch has no overloading, so each variant needs its own name and DispId from 201 to
        /// 206. This one takes only a broker URL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(201)]
        public extern virtual void initialize1([In(), MarshalAs(UnmanagedType.BStr)] string brokerURL);
        
        /// <summary>
        /// Takes the broker as separate host, port and protocol strings plus default credentials;
        /// initialize3 has the same shape but takes a connectID in place of the default user name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(202)]
        public extern virtual void initialize2(
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerHostName, 
            [In()] int brokerPort, 
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerProtocol, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultUserName, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// Shares initialize2's parameter list apart from connectID; because both are strings in
        /// the same position, swapping the two calls compiles and then sends the wrong value to the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(203)]
        public extern virtual void initialize3(
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerHostName, 
            [In()] int brokerPort, 
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerProtocol, 
            [In(), MarshalAs(UnmanagedType.BStr)] string connectID, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// URL-based counterpart of initialize3, taking a connectID but no credentials.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(204)]
        public extern virtual void initialize4(
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerURL, 
            [In(), MarshalAs(UnmanagedType.BStr)] string connectID);
        
        /// <summary>
        /// URL-based counterpart of initialize2, taking default user name and password.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(205)]
        public extern virtual void initialize5(
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerURL, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultUserName, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// Combines initialize4 and initialize5, taking URL, connectID and default credentials in
        /// that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(206)]
        public extern virtual void initialize6(
            [In(), MarshalAs(UnmanagedType.BStr)] string brokerURL, 
            [In(), MarshalAs(UnmanagedType.BStr)] string connectID, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultUserName, 
            [In(), MarshalAs(UnmanagedType.BStr)] string defaultPassword);
        
        /// <summary>
        /// Returns a new connection as a CJMSTopicConnection interface pointer, with no credentials
        /// passed in this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CJMSTopicConnection createTopicConnection();
        
        /// <summary>
        /// Variant that passes a user name and password explicitly as BSTRs for this one
        /// connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CJMSTopicConnection createTopicConnection2(
            [In(), MarshalAs(UnmanagedType.BStr)] string username, 
            [In(), MarshalAs(UnmanagedType.BStr)] string password);
        
        /// <summary>
        /// The getters from DispId 209 to 220 read back values set by the initialize overloads or
        /// the matching setters. Any defaulting or derivation, such as between URL and host name,
        /// happens in native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getBrokerHostName();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(210)]
        public extern virtual int getBrokerPort();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getBrokerProtocol();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(212)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getBrokerURL();
        
        /// <summary>
        /// getClientID and getConnectID are separate properties with separate setters at 225 and
        /// 226.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(213)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getClientID();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(214)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getConnectID();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(215)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getConnectionURLs();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(216)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getDefaultPassword();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(217)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getDefaultUser();
        
        /// <summary>
        /// getLoadBalancing, getSequential and getTcpNoDelay return an int rather than a bool, so
        /// no conversion happens during marshalling and callers get the raw value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(218)]
        public extern virtual int getLoadBalancing();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(219)]
        public extern virtual int getSequential();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(220)]
        public extern virtual int getTcpNoDelay();
        
        /// <summary>
        /// The setters from DispId 221 to 230 mirror the getters above, each taking one string or
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(221)]
        public extern virtual void setBrokerHostName([In(), MarshalAs(UnmanagedType.BStr)] string brokerHostName);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(222)]
        public extern virtual void setBrokerPort([In()] int brokerPort);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(223)]
        public extern virtual void setBrokerProtocol([In(), MarshalAs(UnmanagedType.BStr)] string brokerProtocol);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(224)]
        public extern virtual void setBrokerURL([In(), MarshalAs(UnmanagedType.BStr)] string brokerURL);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(225)]
        public extern virtual void setClientID([In(), MarshalAs(UnmanagedType.BStr)] string clientID);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(226)]
        public extern virtual void setConnectID([In(), MarshalAs(UnmanagedType.BStr)] string connectID);
        
        /// <summary>
        /// Takes all connection URLs as one BSTR, so any list format is parsed natively rather than
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(227)]
        public extern virtual void setConnectionURLs([In(), MarshalAs(UnmanagedType.BStr)] string connectionURLs);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(228)]
        public extern virtual void setLoadBalancing([In()] int loadBalancing);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(229)]
        public extern virtual void setSequential([In()] int sequential);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(230)]
        public extern virtual void setTcpNoDelay([In()] int tcpNoDelay);
        
        /// <summary>
        /// From here the getter and setter pairs use adjacent DispIds (231/232, 233/234, 235/236),
        /// with the setter first, unlike the earlier block where all getters precede all setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(231)]
        public extern virtual void setMonitorInterval([In()] int interval);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(232)]
        public extern virtual int getMonitorInterval();
        
        /// <summary>
        /// Batch size is a plain int with no managed range check; an out-of-range value is
        /// reported, if at all, by the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(233)]
        public extern virtual void setDefaultTxnBatchSize([In()] int txnBatchSize);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(234)]
        public extern virtual int getDefaultTxnBatchSize();
        
        /// <summary>
        /// The timeout is a bare int with no unit in the signature, so the unit is whatever the
        /// native side expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(235)]
        public extern virtual void setTCPConnectionTimeout([In()] int tcpTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(236)]
        public extern virtual int getTCPConnectionTimeout();
    }
    
    /// <summary>
    /// Publisher coclass activated by this CLSID. The rules for the factory class apply here too:
    /// extern stubs only, and access only through IJMSTopicPublisher and CJMSTopicPublisher.
    /// </summary>
    [ComImport()]
    [Guid("0D94C625-3A4A-4A2E-996D-A179F7C9F79B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CJMSTopicPublisherClass : IJMSTopicPublisher, CJMSTopicPublisher
    {
        
        /// <summary>
        /// Shares DispIds 101 to 103 with the factory class. Dispatch ids are scoped to each
        /// interface, so the same numbers do not clash.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(101)]
        public extern virtual int equals([In(), MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CJMSObject clone();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string toString();
        
        /// <summary>
        /// DispIds 201 to 210 cover the general producer settings, and 301 to 305 cover
        /// topic-specific calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(201)]
        public extern virtual void close();
        
        /// <summary>
        /// Each disable flag uses an int getter and setter pair, with no bool marshalling in
        /// between.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(202)]
        public extern virtual int getDisableMessageID();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(203)]
        public extern virtual void setDisableMessageID([In()] int disableBOOL);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(204)]
        public extern virtual int getDisableMessageTimestamp();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(205)]
        public extern virtual void setDisableMessageTimestamp([In()] int disableBOOL);
        
        /// <summary>
        /// Takes the JMSDeliveryMode enum, while publish2 and publish4 take the mode as a plain
        /// int. Both reach the native side as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(206)]
        public extern virtual void setDeliveryMode([In()] JMSDeliveryMode mode);
        
        /// <summary>
        /// Priority and time to live are plain ints whose defaults apply to publish and publish3.
        /// publish2 and publish4 pass their own values per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(207)]
        public extern virtual int getPriority();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(208)]
        public extern virtual void setPriority([In()] int priority);
        
        /// <summary>
        /// The int return limits time to live to the range of a 32-bit signed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(209)]
        public extern virtual int getTimeToLive();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(210)]
        public extern virtual void setTimeToLive([In()] int timeToLive);
        
        /// <summary>
        /// Returns the topic this publisher is bound to, as a CJMSTopic interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(301)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CJMSTopic getTopic();
        
        /// <summary>
        /// Publishes to the bound topic using the delivery mode, priority and time to live set
        /// through the setters above. The message crosses as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(302)]
        public extern virtual void publish([In(), MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);
        
        /// <summary>
        /// Per-call overrides for mode, priority and ttl, in that order. Since all three are int,
        /// the compiler cannot catch arguments passed out of order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(303)]
        public extern virtual void publish2(
            [In(), MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage, 
            [In()] int mode, 
            [In()] int priority, 
            [In()] int ttl);
        
        /// <summary>
        /// Publishes to the given topic rather than the one returned by getTopic, using the
        /// publisher's stored delivery settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(304)]
        public extern virtual void publish3(
            [In(), MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, 
            [In(), MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);
        
        /// <summary>
        /// Combines publish3's explicit topic with publish2's per-call mode, priority and ttl.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(305)]
        public extern virtual void publish4(
            [In(), MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, 
            [In(), MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage, 
            [In()] int mode, 
            [In()] int priority, 
            [In()] int ttl);
    }
}
