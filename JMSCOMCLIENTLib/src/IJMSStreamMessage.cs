/*
 * Declares the managed view of a COM stream-message object so that .NET code can call it through
 * runtime interop; no method has a managed body. Each call is forwarded to the COM object. Strings
 * cross as BSTR and object references as COM interface pointers. Loosely typed values such as
 * bytes, chars and byte arrays cross as VARIANTs carried in object. The members fall into three
 * DispId ranges: general object methods, message header and property access, and the typed read
 * and write calls on the stream body.
 */
namespace JMSCOMCLIENTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface identifier the COM server exposes, because the runtime
    /// uses it when querying the COM object for this interface; if it differs, the cast or query
    /// fails.
    /// </summary>
    [Guid("54512FD5-EECD-4F53-8A3A-9DF6FCC15EC9")]
    [TypeLibType((short) 4160)]
    [ComImport]
    public interface IJMSStreamMessage : IJMSMessage
    {
        /// <summary>
        /// The members of IJMSMessage and its bases are declared again here because a ComImport
        /// interface does not place inherited .NET members in its own vtable. The declaration order
        /// from here to the end therefore fixes the slot each call uses, and it must not be
        /// rearranged. This result, like readBoolean and propertyExists, is an int rather than
        /// bool, so no boolean marshaling is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x65)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x66)]
        CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x67)]
        string toString();
        /// <summary>
        /// DispIds from 0xc9 up cover acknowledge and the header and property calls. Late-bound
        /// callers find methods by these numbers, so each one must stay equal to the number the COM
        /// object uses.
        /// </summary>
        [DispId(0xc9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void acknowledge();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xca)]
        void clearBody();
        [DispId(0xcb)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSDestination();
        [DispId(0xcc)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSDestination([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        /// <summary>
        /// The delivery mode crosses the boundary as the JMSDeliveryMode enum, marshaled as its
        /// underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xcd)]
        JMSDeliveryMode getJMSDeliveryMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xce)]
        void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0xcf)]
        string getJMSMessageID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd0)]
        void setJMSMessageID([In, MarshalAs(UnmanagedType.BStr)] string messageID);
        /// <summary>
        /// Timestamps and expirations are declared as 32-bit int, so only that range passes through
        /// these signatures.
        /// </summary>
        [DispId(0xd1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getJMSTimestamp();
        [DispId(0xd2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSTimestamp([In] int timestamp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd3)]
        int getJMSExpiration();
        [DispId(0xd4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSExpiration([In] int expiration);
        [DispId(0xd5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getJMSRedelivered();
        [DispId(0xd6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSRedelivered([In] int redelivered);
        [DispId(0xd7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getJMSPriority();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd8)]
        void setJMSPriority([In] int priority);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xd9)]
        CJMSDestination getJMSReplyTo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xda)]
        void setJMSReplyTo([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        [DispId(0xdb)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getJMSCorrelationID();
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSCorrelationID([In, MarshalAs(UnmanagedType.BStr)] string correlationID);
        /// <summary>
        /// The byte form of the correlation ID is typed object and marshaled as a VARIANT. Nothing
        /// in this declaration checks its content, so the caller must supply whatever the COM side
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xdd)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getJMSCorrelationIDAsBytes();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xde)]
        void setJMSCorrelationIDAsBytes([In, MarshalAs(UnmanagedType.Struct)] object correlationID);
        [DispId(0xdf)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSType();
        [DispId(0xe0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setJMSType([In, MarshalAs(UnmanagedType.BStr)] string JMSType);
        /// <summary>
        /// Each typed property accessor takes the property name as a BSTR. The getter and setter
        /// for one type sit on consecutive DispIds, getter first, from 0xe1 for strings to 0xf2 for
        /// objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe2)]
        void setStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.BStr)] string property);
        [DispId(0xe3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe4)]
        void setIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        /// <summary>
        /// Boolean properties are read and written as int, like the other boolean-like values in
        /// this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe5)]
        int getBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe7)]
        double getDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xe8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe9)]
        float getFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xea)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);
        /// <summary>
        /// Byte property values travel as VARIANTs in object, so the managed caller gets back a
        /// boxed value whose runtime type comes from the VARIANT the COM side returns.
        /// </summary>
        [DispId(0xeb)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xec)]
        void setByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        /// <summary>
        /// Long properties, like readLong and writeLong, are declared with a 32-bit int.
        /// </summary>
        [DispId(0xed)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xee)]
        void setLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [DispId(0xef)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short getShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);
        [DispId(0xf1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf2)]
        void setObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf3)]
        void clearProperties();
        /// <summary>
        /// Property names come back as a COM interface pointer wrapped as CJMSEnumeration, not as a
        /// managed collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getPropertyNames();
        [DispId(0xf5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int propertyExists([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(0xf6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getBodySize();
        /// <summary>
        /// DispIds from 0x12d up are the stream-body calls. Apart from writeBytes2, each read is
        /// followed on the next DispId by the write for the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object readByte();
        [DispId(0x12e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void writeByte([In, MarshalAs(UnmanagedType.Struct)] object param);
        /// <summary>
        /// readBytes takes the requested length as int and returns the data as a VARIANT in object,
        /// so the caller must inspect or cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x12f)]
        object readBytes([In] int length);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x130)]
        void writeBytes([In, MarshalAs(UnmanagedType.Struct)] object param);
        /// <summary>
        /// The offset-and-length form of writeBytes needs its own name because COM interfaces
        /// cannot overload a method name. Offset and length are passed straight through as int,
        /// with no range check on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x131)]
        void writeBytes2([In, MarshalAs(UnmanagedType.Struct)] object param, [In] int offset, [In] int length);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x132)]
        int readBoolean();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x133)]
        void writeBoolean([In] int param);
        [DispId(0x134)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object readChar();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x135)]
        void writeChar([In, MarshalAs(UnmanagedType.Struct)] object param);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        short readShort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x137)]
        void writeShort([In] short param);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x138)]
        int readInt();
        [DispId(0x139)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void writeInt([In] int param);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13a)]
        int readLong();
        [DispId(0x13b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void writeLong([In] int param);
        [DispId(0x13c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float readFloat();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13d)]
        void writeFloat([In] float param);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13e)]
        double readDouble();
        [DispId(0x13f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void writeDouble([In] double param);
        /// <summary>
        /// readObject and writeObject carry any value as a VARIANT. On write, the runtime maps the
        /// boxed managed type to a VARIANT type, and on read it maps the VARIANT type back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(320)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object readObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x141)]
        void writeObject([In, MarshalAs(UnmanagedType.Struct)] object param);
        [DispId(0x142)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string readString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x143)]
        void writeString([In, MarshalAs(UnmanagedType.BStr)] string param);
        /// <summary>
        /// reset holds the last slot and DispId 0x144, so new members must be appended after it to
        /// leave every earlier slot and DispId unchanged.
        /// </summary>
        [DispId(0x144)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void reset();
    }
}
