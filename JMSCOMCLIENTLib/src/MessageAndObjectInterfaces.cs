/*
 * Declares the managed views of a COM messaging library's message, consumer, producer, listener
 * and base object interfaces, so that .NET code can call into COM objects that implement them.
 * None of the methods has a managed body: each is an InternalCall runtime stub that the interop
 * layer forwards to the COM object, either through its vtable or through IDispatch by DispId. The
 * message, consumer and producer interfaces derive from IJMSObject, and each repeats the three
 * base members at the top. Objects move between the interfaces as marshaled interface pointers,
 * BSTR strings, VARIANTs and 32-bit integers.
 */
namespace JMSCOMCLIENTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;



    /// <summary>
    /// A dual interface, so callers can bind through the vtable or through IDispatch. For vtable
    /// calls the slot of each method follows its declaration order, so inserting, removing or
    /// reordering members shifts every later slot and sends calls to the wrong COM method. DispIds
    /// only matter for late-bound calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F6E076FB-B798-47CE-9D6A-6E767225B97C"), ComImport]
    public interface IJMSMessage : IJMSObject
    {
        /// <summary>
        /// COM interop does not carry the base interface's vtable slots into a derived ComImport
        /// interface. The three IJMSObject members are therefore declared again here, first and
        /// with the same DispIds 0x65 to 0x67, so that they fill the leading slots.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        /// <summary>
        /// The interface's own members start at DispId 0xc9 (201) and rise by one in declaration
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        void acknowledge();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        void clearBody();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSDestination();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setJMSDestination([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        /// <summary>
        /// JMSDeliveryMode is an enum and crosses the boundary as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)]
        JMSDeliveryMode getJMSDeliveryMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSMessageID();
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setJMSMessageID([In, MarshalAs(UnmanagedType.BStr)] string messageID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)]
        int getJMSTimestamp();
        /// <summary>
        /// 210 is the decimal form of 0xd2, so the sequence stays unbroken: 0xd1 = 209, then 210,
        /// then 0xd3 = 211. The other decimal DispIds (220, 230, 240) follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        void setJMSTimestamp([In] int timestamp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)]
        int getJMSExpiration();
        [DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setJMSExpiration([In] int expiration);
        /// <summary>
        /// The redelivered flag travels as a 32-bit integer rather than a managed bool, and the
        /// setter takes the same integer form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)]
        int getJMSRedelivered();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)]
        void setJMSRedelivered([In] int redelivered);
        [DispId(0xd7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int getJMSPriority();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd8)]
        void setJMSPriority([In] int priority);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd9)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSReplyTo();
        [DispId(0xda), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setJMSReplyTo([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdb)] [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSCorrelationID();
        [DispId(220), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setJMSCorrelationID([In, MarshalAs(UnmanagedType.BStr)] string correlationID);
        /// <summary>
        /// MarshalAs Struct marshals the object as a COM VARIANT. Whatever the caller passes to the
        /// setter must be a value the COM side accepts inside a VARIANT.
        /// </summary>
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)]
        object getJMSCorrelationIDAsBytes();
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setJMSCorrelationIDAsBytes([In, MarshalAs(UnmanagedType.Struct)] object correlationID);
        [DispId(0xdf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe0)]
        void setJMSType([In, MarshalAs(UnmanagedType.BStr)] string JMSType);
        /// <summary>
        /// Each typed property getter and setter addresses a property by its BSTR name, and the
        /// value is marshaled according to the declared parameter type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe1)] [return: MarshalAs(UnmanagedType.BStr)]
        string getStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.BStr)] string property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe3)]
        int getIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        /// <summary>
        /// Boolean properties are read and written as 32-bit integers, like the other flags in this
        /// file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe5)]
        int getBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(230)]
        void setBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [DispId(0xe7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double getDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);
        [DispId(0xe9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        float getFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xea), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);
        /// <summary>
        /// The byte property is exchanged as a VARIANT rather than a byte, so the caller receives
        /// or supplies an object and must convert it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeb)] [return: MarshalAs(UnmanagedType.Struct)]
        object getByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xec), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xed)]
        int getLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        /// <summary>
        /// The long property is declared with int on both sides, so values are marshaled as 32-bit
        /// integers.
        /// </summary>
        [DispId(0xee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xef)]
        short getShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(240)]
        void setShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf1)] [return: MarshalAs(UnmanagedType.Struct)]
        object getObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf2)]
        void setObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [DispId(0xf3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void clearProperties();
        /// <summary>
        /// Returns an enumeration object marshaled as an interface pointer rather than a managed
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf4)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getPropertyNames();
        /// <summary>
        /// The explicit I4 return means existence is reported as a 32-bit integer, not a managed
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf5)] [return: MarshalAs(UnmanagedType.I4)]
        int propertyExists([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf6)]
        int getBodySize();
    }

    /// <summary>
    /// A dual interface for a message consumer. The same vtable-order rule holds: the base members
    /// come first, then its own members starting at DispId 0xc9.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("32AD7D42-F3A8-4494-BE76-D92D44F0EBB6"), ComImport]
    public interface IJMSMessageConsumer : IJMSObject
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void close();
        /// <summary>
        /// The listener argument is marshaled as a bare IUnknown, so any COM-visible object can be
        /// passed, and the COM side queries it for what it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        void setMessageListener([In, MarshalAs(UnmanagedType.IUnknown)] object pMessageListener);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        void setMessageListener2();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        void resetMessageListener();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string getMessageSelector();
        /// <summary>
        /// There are three receive variants: one with no argument, one taking an integer timeout,
        /// and one named for not waiting. Each returns the message as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSMessage receive();
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSMessage receive2([In] int timeout);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSMessage receiveNoWait();
    }

    /// <summary>
    /// A pure dispinterface (InterfaceIsIDispatch), so calls reach onMessage only through
    /// IDispatch::Invoke with DispId 0x65. Only that DispId and the parameter shape must match, not
    /// the vtable position.
    /// </summary>
    [Guid("D8D4E87A-D70B-4FA3-96E4-B7FC83D0F51A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IJMSMessageListener
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        void onMessage([In, MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);
    }

    /// <summary>
    /// Its signature mirrors IJMSMessageListener.onMessage, so a managed handler can receive the
    /// same marshaled message argument. ComVisible(false) keeps the delegate out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJMSMessageListener_onMessageEventHandler([In, MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);

    /// <summary>
    /// A dual interface for a message producer. It repeats the base members in the leading slots
    /// and then lists its own members from DispId 0xc9 upward.
    /// </summary>
    [Guid("06AE534D-C51C-4CD9-9DF3-E11D14AE9FE2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IJMSMessageProducer : IJMSObject
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void close();
        /// <summary>
        /// The disable-message-ID and disable-timestamp flags are exchanged as explicit I4 integers
        /// in both getter and setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] [return: MarshalAs(UnmanagedType.I4)]
        int getDisableMessageID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        void setDisableMessageID([In, MarshalAs(UnmanagedType.I4)] int disableBOOL);
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.I4)]
        int getDisableMessageTimestamp();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setDisableMessageTimestamp([In, MarshalAs(UnmanagedType.I4)] int disableBOOL);
        /// <summary>
        /// Takes the same JMSDeliveryMode enum used by the message header setter.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void setDeliveryMode([In] JMSDeliveryMode mode);
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.I4)]
        int getPriority();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)]
        void setPriority([In] int priority);
        /// <summary>
        /// The time-to-live value is exchanged as a 32-bit integer in both getter and setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] [return: MarshalAs(UnmanagedType.I4)]
        int getTimeToLive();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        void setTimeToLive([In] int timeToLive);
    }

    /// <summary>
    /// The base interface whose three members occupy DispIds 0x65 to 0x67. The message, consumer
    /// and producer interfaces above repeat those members with the same DispIds and in the same
    /// order, so a change here must be mirrored in each of them.
    /// </summary>
    [Guid("7C48E53B-A00D-4927-AD74-51FB75A3148E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IJMSObject
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
    }
}
