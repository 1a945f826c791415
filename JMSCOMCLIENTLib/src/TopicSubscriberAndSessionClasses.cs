/*
 * Declares two COM classes whose methods have no managed bodies: each call goes through the
 * runtime's COM interop layer to a native object found by the class GUID. Arguments and results
 * are converted at that boundary as the MarshalAs attributes say: strings as BSTR, message and
 * topic objects as COM interface pointers, listeners as IUnknown and one value as a VARIANT. The
 * session class creates topics, messages, publishers and subscribers. A subscriber it returns can
 * deliver messages through a managed onMessage event that is wired to the native event interface.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with a Guid makes `new CJMSTopicSubscriberClass()` create the native object
    /// registered under that CLSID, and FCanCreate marks the class as creatable.
    /// ClassInterfaceType.None exposes no extra class interface, so callers use it through the
    /// listed interfaces. ComSourceInterfaces names IJMSMessageListener as the outgoing event
    /// interface; the string is a list ended by two null characters, so the text must keep that
    /// exact form.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("72750E1D-6D6F-40D9-994B-05587EBED0A2"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("JMSCOMCLIENTLib.IJMSMessageListener\0\0")]
    public class CJMSTopicSubscriberClass : IJMSTopicSubscriber, CJMSTopicSubscriber, IJMSMessageListener_Event
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the runtime supplies the body and
        /// forwards the call to the native object. The DispIds 0x65–0x67 used here and in the
        /// session class group the shared object methods: equals, clone and toString. equals
        /// returns a raw 32-bit int, not a bool.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        /// <summary>
        /// receive, receive2 and receiveNoWait all return the native message as a CJMSMessage
        /// interface wrapper and differ only in their arguments. Any native failure HRESULT
        /// surfaces as a .NET exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receive();
        /// <summary>
        /// The timeout is passed through unchanged as a 32-bit integer; its unit and the meaning of
        /// special values are set by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receive2([In] int timeout);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receiveNoWait();
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopic getTopic();
        /// <summary>
        /// Returns the flag as a plain int, in the same form that createSubscriber2 takes for its
        /// noLocal argument.
        /// </summary>
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getNoLocal();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void close();
        /// <summary>
        /// The listener is marshalled as IUnknown, so the native side receives the object's base
        /// COM interface and queries it for what it needs. The object passed must therefore be
        /// visible to COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        public virtual extern void setMessageListener([In, MarshalAs(UnmanagedType.IUnknown)] object pMessageListener);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        public virtual extern void setMessageListener2();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void resetMessageListener();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getMessageSelector();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        /// <summary>
        /// add_onMessage and remove_onMessage are the event accessors for onMessage. Adding a
        /// handler connects the managed delegate to the IJMSMessageListener source interface named
        /// on the class. To detach, pass remove_onMessage the same delegate that was added.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void add_onMessage(IJMSMessageListener_onMessageEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void remove_onMessage(IJMSMessageListener_onMessageEventHandler handler);
    }

    /// <summary>
    /// This class uses the same ComImport and CLSID creation pattern as the subscriber class. It
    /// has no ComSourceInterfaces attribute, so it raises no events itself, and listeners are
    /// attached only through setMessageListener. Its DispIds fall into three ranges: 0x65–0x67 for
    /// the object methods, 0xc9 and up for session operations, and 0x12d and up for topic-specific
    /// factories.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("75E1D581-DEF6-4897-A2CB-318D54B2816A"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJMSTopicSessionClass : IJMSTopicSession, CJMSTopicSession
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        /// <summary>
        /// run, commit, close, rollback and recover take no arguments and return nothing. Any
        /// native error comes back only as an exception raised from the failure HRESULT.
        /// </summary>
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void run();
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void commit();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        public virtual extern void close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        public virtual extern void rollback();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)]
        public virtual extern void recover();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage createMessage();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSBytesMessage createBytesMessage();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObjectMessage createObjectMessage();
        /// <summary>
        /// MarshalAs Struct sends the argument as a VARIANT, so the value must be of a type that
        /// COM interop can convert to a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObjectMessage createObjectMessage2([In, MarshalAs(UnmanagedType.Struct)] object inputObject);
        /// <summary>
        /// DispId 210 is written in decimal and equals 0xd2, which fits between
        /// createObjectMessage2 (0xd1) and createTextMessage (0xd3).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSStreamMessage createStreamMessage();
        [DispId(0xd3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTextMessage createTextMessage();
        /// <summary>
        /// The text crosses as a BSTR; a null string is passed as a null BSTR, and how that is
        /// handled is up to the native side.
        /// </summary>
        [DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTextMessage createTextMessage2([In, MarshalAs(UnmanagedType.BStr)] string inputText);
        /// <summary>
        /// Like getNoLocal, this returns an int rather than a bool, so callers compare it to zero
        /// themselves.
        /// </summary>
        [DispId(0xd5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getTransacted();
        [DispId(0xd7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setMessageListener([In, MarshalAs(UnmanagedType.IUnknown)] object pListener);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd8)]
        public virtual extern void setMessageListener2();
        [DispId(0xd9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void resetMessageListener();
        /// <summary>
        /// getTxnBatchSize and setTxnBatchSize exchange a plain 32-bit int, and the native object
        /// enforces any range limits.
        /// </summary>
        [DispId(0xda), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getTxnBatchSize();
        [DispId(0xdb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setTxnBatchSize([In] int transactionBatchBufferSize);
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopic createTopic([In, MarshalAs(UnmanagedType.BStr)] string topicName);
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopicSubscriber createSubscriber([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic);
        /// <summary>
        /// Selector goes as a BSTR and noLocal as a 32-bit int, in the same form that getNoLocal on
        /// the returned subscriber reports. The topic must be a CJMSTopic interface, such as the
        /// one returned by createTopic.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopicSubscriber createSubscriber2([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string Selector, [In] int noLocal);
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDurableSubscriber createDurableSubscriber([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// This overload adds a selector string and a noLocal int to createDurableSubscriber's
        /// topic and name; both strings cross as BSTRs.
        /// </summary>
        [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDurableSubscriber createDurableSubscriber2([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string Selector, [In] int noLocal);
        [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopicPublisher createPublisher([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopicPublisher createPublisher2();
        [DispId(0x134), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTemporaryTopic createTemporaryTopic();
        /// <summary>
        /// The name is passed as a BSTR; the session looks up the subscription to remove by this
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x135)]
        public virtual extern void unsubscribe([In, MarshalAs(UnmanagedType.BStr)] string subjName);
        /// <summary>
        /// DispId 310 is decimal for 0x136, the next value after unsubscribe's 0x135. The disabled
        /// flag is passed as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310)]
        public virtual extern void setFlowControlDisabled([In] int disabled);
    }
}
