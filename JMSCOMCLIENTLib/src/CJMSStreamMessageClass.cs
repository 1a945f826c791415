using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// ClassInterfaceType.None means the runtime generates no class interface, so callers reach
    /// these members through the listed interfaces. ComImport together with Guid makes `new
    /// CJMSStreamMessageClass()` create the COM object through that CLSID, and FCanCreate marks the
    /// coclass as creatable in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F2713407-06EA-43DB-99E7-3758003BC7FF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class CJMSStreamMessageClass : IJMSStreamMessage, CJMSStreamMessage
    {
        /// <summary>
        /// The comparison result comes back as a raw 32-bit int and is not converted to bool, so
        /// callers must test the integer themselves.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In] [MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

        /// <summary>
        /// The clone comes back as a CJMSObject interface pointer, and casting it to a more
        /// specific interface performs a COM QueryInterface on the returned object.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();

        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();

        /// <summary>
        /// The 2xx DispIds cover header fields and named properties; late-bound IDispatch callers
        /// invoke members by these numbers, not by name or declaration order.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void acknowledge();

        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void clearBody();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSDestination();

        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSDestination([In] [MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);

        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern JMSDeliveryMode getJMSDeliveryMode();

        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);

        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSMessageID();

        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSMessageID([In] [MarshalAs(UnmanagedType.BStr)] string messageID);

        /// <summary>
        /// The timestamp, and the expiration in the next pair, pass as 32-bit ints, so any value
        /// outside the int range cannot travel through these signatures.
        /// </summary>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getJMSTimestamp();

        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSTimestamp([In] int timestamp);

        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getJMSExpiration();

        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSExpiration([In] int expiration);

        /// <summary>
        /// The redelivered flag is read and written as an int instead of a bool, in the same way as
        /// equals.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getJMSRedelivered();

        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSRedelivered([In] int redelivered);

        [DispId(215)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getJMSPriority();

        [DispId(216)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSPriority([In] int priority);

        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSReplyTo();

        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSReplyTo([In] [MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);

        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSCorrelationID();

        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSCorrelationID([In] [MarshalAs(UnmanagedType.BStr)] string correlationID);

        /// <summary>
        /// The byte form of the correlation ID is marshaled as a VARIANT and surfaces as plain
        /// object. The compiler checks nothing about its contents, so callers must unpack whatever
        /// array type the VARIANT holds.
        /// </summary>
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getJMSCorrelationIDAsBytes();

        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSCorrelationIDAsBytes([In] [MarshalAs(UnmanagedType.Struct)] object correlationID);

        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSType();

        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setJMSType([In] [MarshalAs(UnmanagedType.BStr)] string JMSType);

        /// <summary>
        /// Each typed property getter and setter is keyed by a BSTR property name. The typed pairs
        /// differ only in how the value is marshaled, which ranges from a primitive to a VARIANT
        /// wrapped as object.
        /// </summary>
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getStringProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setStringProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] [MarshalAs(UnmanagedType.BStr)] string property);

        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getIntProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setIntProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);

        /// <summary>
        /// Boolean properties travel as int in both directions, just like the other flag-style
        /// members.
        /// </summary>
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getBooleanProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setBooleanProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);

        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double getDoubleProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setDoubleProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);

        [DispId(233)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern float getFloatProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(234)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setFloatProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);

        /// <summary>
        /// Byte properties pass through a VARIANT as object, not as a .NET byte, so the caller
        /// decides which value type to place in it and how to read it back.
        /// </summary>
        [DispId(235)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getByteProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(236)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setByteProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] [MarshalAs(UnmanagedType.Struct)] object property);

        /// <summary>
        /// Despite its name, the long property uses a 32-bit int, the same width as getIntProperty.
        /// A value above int.MaxValue (2147483647) cannot be expressed through this signature.
        /// </summary>
        [DispId(237)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getLongProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(238)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setLongProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);

        [DispId(239)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short getShortProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setShortProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);

        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getObjectProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(242)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setObjectProperty([In] [MarshalAs(UnmanagedType.BStr)] string propName, [In] [MarshalAs(UnmanagedType.Struct)] object property);

        [DispId(243)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void clearProperties();

        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getPropertyNames();

        /// <summary>
        /// Existence is reported as an int instead of a bool.
        /// </summary>
        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int propertyExists([In] [MarshalAs(UnmanagedType.BStr)] string propName);

        [DispId(246)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getBodySize();

        /// <summary>
        /// The 3xx DispIds are the body accessors, one read/write pair per value type plus
        /// readString/writeString and reset. Byte, char, byte-array and object values are passed as
        /// VARIANT objects, while the numeric types use primitives.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object readByte();

        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeByte([In] [MarshalAs(UnmanagedType.Struct)] object param);

        /// <summary>
        /// The caller passes the requested count in length, and the bytes come back inside a
        /// VARIANT that must be unpacked from object.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object readBytes([In] int length);

        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeBytes([In] [MarshalAs(UnmanagedType.Struct)] object param);

        /// <summary>
        /// Writes length elements of param starting at offset. It needs its own name because
        /// dispatch member names cannot be overloaded with different signatures.
        /// </summary>
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeBytes2([In] [MarshalAs(UnmanagedType.Struct)] object param, [In] int offset, [In] int length);

        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int readBoolean();

        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeBoolean([In] int param);

        [DispId(308)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object readChar();

        [DispId(309)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeChar([In] [MarshalAs(UnmanagedType.Struct)] object param);

        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short readShort();

        [DispId(311)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeShort([In] short param);

        [DispId(312)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int readInt();

        [DispId(313)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeInt([In] int param);

        /// <summary>
        /// writeLong carries DispId 315 but is declared before readLong (314); late binding uses
        /// the DispId, not the declaration order. Both use a 32-bit int, like the long property
        /// accessors.
        /// </summary>
        [DispId(315)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeLong([In] int param);

        [DispId(314)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int readLong();

        [DispId(316)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern float readFloat();

        [DispId(317)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeFloat([In] float param);

        [DispId(318)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double readDouble();

        [DispId(319)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeDouble([In] double param);

        /// <summary>
        /// The value type of the object read or written here is whatever the VARIANT carries, and
        /// callers must check that type at run time.
        /// </summary>
        [DispId(320)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object readObject();

        [DispId(321)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeObject([In] [MarshalAs(UnmanagedType.Struct)] object param);

        [DispId(322)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string readString();

        [DispId(323)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void writeString([In] [MarshalAs(UnmanagedType.BStr)] string param);

        [DispId(324)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void reset();
    }
}
