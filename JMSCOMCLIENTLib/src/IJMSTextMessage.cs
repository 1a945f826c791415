/*
 * Declares a COM-imported interface through which .NET code calls a text message object that lives
 * in unmanaged code. The runtime supplies every method, so none has a managed body. Strings cross
 * the boundary as BSTRs, object references as interface pointers, and loosely typed values as
 * VARIANTs. The members fall into three dispatch-id ranges: 0x65 to 0x67 for general object
 * operations, 0xc9 to 0xf6 for message headers, properties and body control, and 0x12d to 0x12e
 * for the text body itself.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface id the COM server exposes, or casting a runtime object to
    /// this type fails. Although the interface derives from IJMSMessage, it declares every member
    /// again, because the slots of a ComImport interface follow its own declaration order.
    /// Reordering, inserting or removing members shifts those slots and sends calls to the wrong
    /// method.
    /// </summary>
    [ComImport, Guid("84D7498D-1083-4FF1-8A9B-4C8DA93784A7"), TypeLibType(0x1040)]
    public interface IJMSTextMessage : IJMSMessage
    {
        /// <summary>
        /// The result is an int, not a bool, so no boolean marshaling is applied and the caller
        /// reads the raw value the server returns.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        /// <summary>
        /// The copy comes back typed as CJMSObject, not IJMSTextMessage, so reaching message
        /// members on it takes a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        void acknowledge();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        void clearBody();
        /// <summary>
        /// Destinations cross the boundary as interface pointers. Each header getter here is
        /// directly followed by its setter with the next dispatch id, a pattern that holds down to
        /// setJMSType at 0xe0.
        /// </summary>
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSDestination();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)]
        void setJMSDestination([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        /// <summary>
        /// The enum has no MarshalAs, so it travels as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        JMSDeliveryMode getJMSDeliveryMode();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSMessageID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)]
        void setJMSMessageID([In, MarshalAs(UnmanagedType.BStr)] string messageID);
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall)]
        int getJMSTimestamp();
        [DispId(0xd2), MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSTimestamp([In] int timestamp);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        int getJMSExpiration();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4)]
        void setJMSExpiration([In] int expiration);
        /// <summary>
        /// The redelivered state is an int in both directions, like the other yes/no values in this
        /// interface: equals, getBooleanProperty and propertyExists.
        /// </summary>
        [DispId(0xd5), MethodImpl(MethodImplOptions.InternalCall)]
        int getJMSRedelivered();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd6)]
        void setJMSRedelivered([In] int redelivered);
        [DispId(0xd7), MethodImpl(MethodImplOptions.InternalCall)]
        int getJMSPriority();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd8)]
        void setJMSPriority([In] int priority);
        [DispId(0xd9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSReplyTo();
        [DispId(0xda), MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSReplyTo([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdb)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSCorrelationID();
        [DispId(0xdc), MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSCorrelationID([In, MarshalAs(UnmanagedType.BStr)] string correlationID);
        /// <summary>
        /// The byte form of the correlation id is declared as object with UnmanagedType.Struct, so
        /// it is marshaled as a VARIANT, and the caller has to check the runtime type of what comes
        /// back.
        /// </summary>
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getJMSCorrelationIDAsBytes();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde)]
        void setJMSCorrelationIDAsBytes([In, MarshalAs(UnmanagedType.Struct)] object correlationID);
        [DispId(0xdf), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSType();
        [DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSType([In, MarshalAs(UnmanagedType.BStr)] string JMSType);
        /// <summary>
        /// The typed property accessors from here through 0xf2 each take the property name as a
        /// BSTR. Each getter is followed by its setter with the next dispatch id, and the setter's
        /// second argument carries the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe2), MethodImpl(MethodImplOptions.InternalCall)]
        void setStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.BStr)] string property);
        [DispId(0xe3), MethodImpl(MethodImplOptions.InternalCall)]
        int getIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall)]
        void setIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe5)]
        int getBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe6), MethodImpl(MethodImplOptions.InternalCall)]
        void setBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe7)]
        double getDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall)]
        void setDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);
        [DispId(0xe9), MethodImpl(MethodImplOptions.InternalCall)]
        float getFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xea)]
        void setFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);
        /// <summary>
        /// Unlike the numeric accessors, the byte property is exchanged as a VARIANT object rather
        /// than as a fixed primitive type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeb)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xec)]
        void setByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [DispId(0xed), MethodImpl(MethodImplOptions.InternalCall)]
        int getLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xee), MethodImpl(MethodImplOptions.InternalCall)]
        void setLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xef)]
        short getShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xf0), MethodImpl(MethodImplOptions.InternalCall)]
        void setShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);
        /// <summary>
        /// Object properties are also VARIANTs, so the marshaler picks the VARIANT type from the
        /// runtime type of the argument passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf2)]
        void setObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf3)]
        void clearProperties();
        /// <summary>
        /// The names come back as a CJMSEnumeration interface pointer, not as a managed collection.
        /// </summary>
        [DispId(0xf4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getPropertyNames();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf5)]
        int propertyExists([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xf6), MethodImpl(MethodImplOptions.InternalCall)]
        int getBodySize();
        /// <summary>
        /// getText and setText begin a separate range at 0x12d, above every message member, and the
        /// text travels as a BSTR in both directions.
        /// </summary>
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getText();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall)]
        void setText([In, MarshalAs(UnmanagedType.BStr)] string param);
    }
}
