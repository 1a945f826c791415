/*
 * Wraps a COM message object whose body is a set of named, typed entries, alongside its header
 * fields and named properties. No method has a managed body. Each is extern with InternalCall and
 * Runtime code type, so the runtime forwards the call to the COM object created from the class id
 * in the Guid attribute. It marshals strings as BSTR, object parameters as VARIANT and the message
 * types as interface pointers. DispIds fall into three ranges: 101–103 for general object
 * operations, 201–246 for header fields and properties, and 301–324 for map entries. Every call on
 * one instance acts on the same COM object, and the wrapper enforces no call order.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Represents the COM component CJMSMapMessageClass.
    /// </summary>
    [ComImport()]
    [Guid("8D5C029B-7F27-4f1e-AF0D-CCD80195364C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJMSMapMessageClass : IJMSMapMessage, CJMSMapMessage
    {  
        /// <summary>
        /// The result is typed int rather than bool, so a C# caller must compare it explicitly
        /// before using it as a condition. The argument crosses the boundary as an interface
        /// pointer, not as a managed reference.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The copy comes back typed only as CJMSObject, so reaching the map accessors needs a
        /// cast. On a COM object that cast performs a QueryInterface and throws
        /// InvalidCastException when the interface isn't supported.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// This lowercase method is a separate member from Object.ToString. String interpolation or
        /// concatenation on this object will not call it, so call it by name to get the COM-side
        /// text.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// Like every method here, it has no PreserveSig attribute, so a failing HRESULT from the
        /// COM side surfaces as an exception rather than as a return value.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void acknowledge();
        
        /// <summary>
        /// Clears only what the body accessors in the 301–324 range work on. Named properties have
        /// their own clearProperties call at DispId 243.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void clearBody();
        
        /// <summary>
        /// The destination is returned as an interface pointer owned by the COM object's runtime
        /// callable wrapper. It is not a managed copy.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSDestination();
        
        /// <summary>
        /// The destination is marshalled in as an interface pointer, so only objects exposing
        /// CJMSDestination through COM can be passed.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSDestination([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        
        /// <summary>
        /// The enum travels as its underlying integer. A value outside the declared members still
        /// reaches the COM side unchanged, because the wrapper does no checking.
        /// </summary>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern JMSDeliveryMode getJMSDeliveryMode();
        
        /// <summary>
        /// Pairs with getJMSDeliveryMode at 205. Set and get here use consecutive DispIds, with the
        /// getter first.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);
        
        /// <summary>
        /// The BSTR returned by the COM side is converted to a managed string by the marshaller.
        /// </summary>
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSMessageID();
        
        /// <summary>
        /// A null string is marshalled as a null BSTR rather than an empty one.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSMessageID([In, MarshalAs(UnmanagedType.BStr)] string messageID);
        
        /// <summary>
        /// The timestamp is declared as a 32-bit int, so callers receive and send only values in
        /// int range.
        /// </summary>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getJMSTimestamp();
        
        /// <summary>
        /// Takes the same 32-bit int that getJMSTimestamp returns, so a read-then-write round trip
        /// keeps the value.
        /// </summary>
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSTimestamp([In] int timestamp);
        
        /// <summary>
        /// The expiration is also a 32-bit int at this boundary.
        /// </summary>
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getJMSExpiration();
        
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSExpiration([In] int expiration);
        
        /// <summary>
        /// The flag is typed int, not bool. In C# it needs a comparison before it can be tested.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getJMSRedelivered();
        
        /// <summary>
        /// Accepts any int. The wrapper does not narrow it to two values.
        /// </summary>
        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSRedelivered([In] int redelivered);
        
        /// <summary>
        /// Returns the priority as an int.
        /// </summary>
        [DispId(215)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getJMSPriority();
        
        /// <summary>
        /// The priority is passed straight through as an int, with no range check in the wrapper.
        /// </summary>
        [DispId(216)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSPriority([In] int priority);
        
        /// <summary>
        /// The reply-to destination uses the same interface type as getJMSDestination, so one
        /// destination object can serve in either role.
        /// </summary>
        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSReplyTo();
        
        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSReplyTo([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        
        /// <summary>
        /// The correlation ID is exposed two ways: as a BSTR here and as a VARIANT at DispId 221.
        /// </summary>
        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSCorrelationID();
        
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSCorrelationID([In, MarshalAs(UnmanagedType.BStr)] string correlationID);
        
        /// <summary>
        /// The return is marshalled as a VARIANT, so the managed result is whatever type the
        /// marshaller maps that VARIANT to. Callers cast it.
        /// </summary>
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getJMSCorrelationIDAsBytes();
        
        /// <summary>
        /// The argument is marshalled as a VARIANT. Passing a managed byte array produces a VARIANT
        /// holding a SAFEARRAY of bytes.
        /// </summary>
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSCorrelationIDAsBytes([In, MarshalAs(UnmanagedType.Struct)] object correlationID);
        
        /// <summary>
        /// Same BSTR marshalling as the other string header fields.
        /// </summary>
        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSType();
        
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setJMSType([In, MarshalAs(UnmanagedType.BStr)] string JMSType);
        
        /// <summary>
        /// Property accessors from 225 to 242 all key on a propName BSTR and differ only in the
        /// declared value type.
        /// </summary>
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.BStr)] string property);
        
        /// <summary>
        /// Returns a 32-bit int for the named property.
        /// </summary>
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        
        /// <summary>
        /// The boolean property is read as an int, matching the redelivered flag.
        /// </summary>
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Writes a boolean property using the same int representation that getBooleanProperty
        /// returns.
        /// </summary>
        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        
        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double getDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);
        
        /// <summary>
        /// A float here is marshalled as a 4-byte single, kept distinct from the double accessors
        /// at 231–232.
        /// </summary>
        [DispId(233)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float getFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(234)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);
        
        /// <summary>
        /// Byte values cross as VARIANT objects rather than as byte, so the result must be unboxed
        /// or cast by the caller.
        /// </summary>
        [DispId(235)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Takes the byte value as a VARIANT object, mirroring getByteProperty.
        /// </summary>
        [DispId(236)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Despite the name, the value is declared as a 32-bit int, the same width as
        /// getIntProperty.
        /// </summary>
        [DispId(237)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Writes the long-named property with the same 32-bit int width its getter returns.
        /// </summary>
        [DispId(238)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        
        /// <summary>
        /// Returns a 2-byte short.
        /// </summary>
        [DispId(239)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short getShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);
        
        /// <summary>
        /// Returns any property value boxed as a VARIANT, so a single call can read any type.
        /// </summary>
        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Accepts a VARIANT, so the runtime type of the managed object decides the VARIANT type
        /// sent across.
        /// </summary>
        [DispId(242)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Clears named properties only. Body entries are cleared by clearBody.
        /// </summary>
        [DispId(243)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void clearProperties();
        
        /// <summary>
        /// The names come back as a CJMSEnumeration interface pointer rather than a managed
        /// collection.
        /// </summary>
        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getPropertyNames();
        
        /// <summary>
        /// The existence check returns int, like the other boolean-valued members.
        /// </summary>
        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int propertyExists([In, MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The size is a 32-bit int.
        /// </summary>
        [DispId(246)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getBodySize();
        
        /// <summary>
        /// From here on, accessors address body entries by itemName rather than by property name.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getBoolean([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setBoolean([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] int param);
        
        /// <summary>
        /// Byte entries use VARIANT marshalling, the same as the byte property accessors.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getByte([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setByte([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In, MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Unlike the other getters, this one takes a length int alongside the name and returns a
        /// VARIANT. A caller would typically cast the result to a byte array.
        /// </summary>
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getBytes([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] int length);
        
        /// <summary>
        /// The data goes in as a single VARIANT argument.
        /// </summary>
        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setBytes([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In, MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// The VARIANT, offset and length are passed through unchanged. The wrapper does not check
        /// that offset plus length stays within the data.
        /// </summary>
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setBytes2([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In, MarshalAs(UnmanagedType.Struct)] object param, [In] int offset, [In] int length);
        
        /// <summary>
        /// Chars cross as VARIANT objects, so the caller converts the result.
        /// </summary>
        [DispId(308)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getChar([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        /// <summary>
        /// Takes the char as a VARIANT object, matching getChar.
        /// </summary>
        [DispId(309)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setChar([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In, MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Returns a 2-byte short entry.
        /// </summary>
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short getShort([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(311)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setShort([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] short param);
        
        /// <summary>
        /// Reads an entry as a 32-bit int.
        /// </summary>
        [DispId(312)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getInt([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(313)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setInt([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] int param);
        
        /// <summary>
        /// Here the setter takes the lower DispId, 314, and the getter follows at 315, the reverse
        /// of the surrounding pairs. Late-bound callers depend on these exact numbers.
        /// </summary>
        [DispId(314)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setLong([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] int param);
        
        /// <summary>
        /// Returns the long-named entry as a 32-bit int, the same width as getInt.
        /// </summary>
        [DispId(315)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getLong([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        /// <summary>
        /// Returns a float entry as a 4-byte single.
        /// </summary>
        [DispId(316)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern float getFloat([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(317)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setFloat([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] float param);
        
        /// <summary>
        /// Returns a double entry.
        /// </summary>
        [DispId(318)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double getDouble([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(319)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setDouble([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In] double param);
        
        /// <summary>
        /// Returns a string entry, converted from BSTR to a managed string by the marshaller.
        /// </summary>
        [DispId(320)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getString([In, MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(321)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setString([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In, MarshalAs(UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Accepts any entry value as a VARIANT, whose type follows from the managed object passed
        /// in.
        /// </summary>
        [DispId(322)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setObject([In, MarshalAs(UnmanagedType.BStr)] string itemName, [In, MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// The entry names come back as a CJMSEnumeration interface, the same type as
        /// getPropertyNames returns.
        /// </summary>
        [DispId(323)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getMapNames();
        
        /// <summary>
        /// Returns int for presence, so a C# caller must compare the result before using it as a
        /// condition.
        /// </summary>
        [DispId(324)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int itemExists([In, MarshalAs(UnmanagedType.BStr)] string itemName);
    }
}
