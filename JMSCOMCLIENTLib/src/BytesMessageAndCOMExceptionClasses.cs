/*
 * Declares two creatable COM classes for a JMS-style client: a bytes message and an exception
 * object. Neither class has a managed body. Every member is an extern InternalCall stub, so the
 * runtime forwards each call to the native object created from the class's Guid. Arguments and
 * results are converted by the MarshalAs rules on each signature. Both classes share a 1xx
 * dispatch-id band of object-level members. The message class adds a 2xx band for headers and
 * named properties, and a 3xx band that reads and writes the body as a sequence of typed values.
 * The exception class adds 2xx message text and 3xx error-code members.
 */
namespace JMSCOMCLIENTLib {
    /// <summary>
    /// ComImport makes this class a projection of a registered COM class rather than an ordinary
    /// managed type. Writing new CJMSBytesMessageClass() activates the coclass registered under the
    /// Guid below, and the constructor throws a COMException if no such class is registered.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members through the interfaces listed on the declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("91D4875F-C152-4D5C-BF29-E93C6F122853")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CJMSBytesMessageClass : IJMSBytesMessage, CJMSBytesMessage {
        
        /// <summary>
        /// First member of the 1xx band that the exception class below repeats with the same ids.
        /// The other object crosses as a COM interface pointer. The answer comes back as a plain
        /// int that the runtime passes through unchanged, so reading it as true or false is left to
        /// the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(101)]
        public virtual extern int equals([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The copy comes back typed as the base object interface. To reach message members on it,
        /// cast it to the message interface. For a COM object that cast makes the runtime call
        /// QueryInterface, which throws InvalidCastException if the copy does not support the
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// The text arrives as a BSTR. The interop marshaler copies it into a managed string and
        /// releases the native BSTR, so the caller owns nothing on the native side afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(103)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string toString();
        
        /// <summary>
        /// Opens the 2xx band of message-level members. It takes and returns nothing, so its whole
        /// effect lies in the native object's state and in any exception the call raises.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void acknowledge();
        
        /// <summary>
        /// Acts on the body that the 3xx read and write members further down work over, not on the
        /// named properties that clearProperties handles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(202)]
        public virtual extern void clearBody();
        
        /// <summary>
        /// Returns a destination as an interface pointer. A null pointer from the native side
        /// arrives as a null reference, so callers check the result before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(203)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CJMSDestination getJMSDestination();
        
        /// <summary>
        /// The In attribute marshals the pointer into the call only. Nothing is copied back into
        /// the caller's variable afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(204)]
        public virtual extern void setJMSDestination([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSDestination pDest);
        
        /// <summary>
        /// The enum crosses as its underlying integer. A value cast from a number that names no
        /// member still comes back here as that raw number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(205)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern JMSDeliveryMode getJMSDeliveryMode();
        
        /// <summary>
        /// Likewise, any integer cast to JMSDeliveryMode reaches the native side unchanged, because
        /// the stub itself performs no check.
        /// </summary>
        [System.Runtime.InteropServices.DispId(206)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setJMSDeliveryMode([System.Runtime.InteropServices.In()] JMSDeliveryMode pDelMode);
        
        [System.Runtime.InteropServices.DispId(207)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string getJMSMessageID();
        
        /// <summary>
        /// Setter paired with getJMSMessageID. The managed string is converted to a BSTR for the
        /// duration of the call only, and the caller's string is left as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(208)]
        public virtual extern void setJMSMessageID([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string messageID);
        
        /// <summary>
        /// Timestamp and expiration are carried as 32-bit int on both the get and set side, so
        /// their range is that of int: -2147483648 to 2147483647.
        /// </summary>
        [System.Runtime.InteropServices.DispId(209)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int getJMSTimestamp();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(210)]
        public virtual extern void setJMSTimestamp([System.Runtime.InteropServices.In()] int timestamp);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(211)]
        public virtual extern int getJMSExpiration();
        
        [System.Runtime.InteropServices.DispId(212)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setJMSExpiration([System.Runtime.InteropServices.In()] int expiration);
        
        /// <summary>
        /// A yes/no header value carried as an int rather than a bool. getBooleanProperty,
        /// propertyExists, readBoolean and writeBoolean below use the same convention, and the
        /// runtime converts none of them to bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(213)]
        public virtual extern int getJMSRedelivered();
        
        [System.Runtime.InteropServices.DispId(214)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setJMSRedelivered([System.Runtime.InteropServices.In()] int redelivered);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(215)]
        public virtual extern int getJMSPriority();
        
        /// <summary>
        /// Priority passes through as a raw int with no range check in this stub. Any limit on the
        /// value is applied, if at all, by the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(216)]
        public virtual extern void setJMSPriority([System.Runtime.InteropServices.In()] int priority);
        
        /// <summary>
        /// Uses the same destination interface type as getJMSDestination. A destination read from
        /// one header can therefore be passed straight to the other header's setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(217)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSReplyTo();
        
        [System.Runtime.InteropServices.DispId(218)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setJMSReplyTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSDestination destination);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(219)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getJMSCorrelationID();
        
        /// <summary>
        /// Setter paired with getJMSCorrelationID. The value crosses as a BSTR, which is separate
        /// from the byte form handled by the two members that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(220)]
        public virtual extern void setJMSCorrelationID([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string correlationID);
        
        /// <summary>
        /// The result is a VARIANT, which the marshaler unwraps into whatever managed type it
        /// holds. Callers should test the runtime type before use; for example, a VARIANT holding a
        /// SAFEARRAY of bytes arrives as byte[].
        /// </summary>
        [System.Runtime.InteropServices.DispId(221)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object getJMSCorrelationIDAsBytes();
        
        /// <summary>
        /// Accepts any object the marshaler can turn into a VARIANT; a byte[] is sent as a
        /// SAFEARRAY of bytes. Which VARIANT types are accepted is decided by the native object,
        /// not by this stub.
        /// </summary>
        [System.Runtime.InteropServices.DispId(222)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setJMSCorrelationIDAsBytes([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object correlationID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(223)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getJMSType();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(224)]
        public virtual extern void setJMSType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string JMSType);
        
        /// <summary>
        /// From here down, each named-property getter takes the name as a BSTR and returns one
        /// fixed type. Converting a stored value of another type, or dealing with an unknown name,
        /// happens inside the native object. Here it shows up only as the returned value or as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(225)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getStringProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The name comes first and the value second, and both cross as BSTRs. The parameter named
        /// property holds the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(226)]
        public virtual extern void setStringProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string property);
        
        /// <summary>
        /// Reads the property as a 32-bit int. The setter below writes the same type, so a value
        /// round-trips through this pair without widening or narrowing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(227)]
        public virtual extern int getIntProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        [System.Runtime.InteropServices.DispId(228)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setIntProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] int property);
        
        /// <summary>
        /// The boolean property comes back as an int, like getJMSRedelivered, so callers decide how
        /// to read its value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(229)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int getBooleanProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Takes the flag as an int. Whatever integer the caller passes reaches the native side
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(230)]
        public virtual extern void setBooleanProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] int property);
        
        /// <summary>
        /// The double pair carries a 64-bit floating value, while the float pair below carries a
        /// 32-bit one, matching the managed types on each signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(231)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double getDoubleProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        [System.Runtime.InteropServices.DispId(232)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setDoubleProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] double property);
        
        [System.Runtime.InteropServices.DispId(233)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern float getFloatProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        [System.Runtime.InteropServices.DispId(234)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setFloatProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] float property);
        
        /// <summary>
        /// The byte value comes back boxed in a VARIANT rather than as a fixed integer type, so its
        /// managed type depends on the VARIANT type the native side chose. Casting straight to byte
        /// throws InvalidCastException if the box holds, for example, an sbyte.
        /// </summary>
        [System.Runtime.InteropServices.DispId(235)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object getByteProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The boxed managed type picks the VARIANT type: a byte is sent as VT_UI1 and an sbyte as
        /// VT_I1. The same number can therefore reach the native side under two different types.
        /// </summary>
        [System.Runtime.InteropServices.DispId(236)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setByteProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Carried as a 32-bit int, as is the value taken by setLongProperty below, so this pair
        /// shares the range of the int pair above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(237)]
        public virtual extern int getLongProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(238)]
        public virtual extern void setLongProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] int property);
        
        /// <summary>
        /// The short pair carries a 16-bit value both ways, from -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispId(239)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short getShortProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        [System.Runtime.InteropServices.DispId(240)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setShortProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] short property);
        
        /// <summary>
        /// Returns the stored value in a VARIANT, unwrapped to a boxed managed value whose type
        /// follows the VARIANT type. For example, VT_I4 arrives as int and VT_BSTR as string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(241)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object getObjectProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The boxed type of the argument decides the VARIANT type that reaches the native side.
        /// Passing an int and passing a long therefore store differently typed values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(242)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setObjectProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object property);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(243)]
        public virtual extern void clearProperties();
        
        /// <summary>
        /// Returns an enumeration object as an interface pointer. The names it yields are the
        /// strings that the typed getters above take as propName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(244)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CJMSEnumeration getPropertyNames();
        
        /// <summary>
        /// The existence test returns an int, like the other yes/no members in this class, rather
        /// than a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(245)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int propertyExists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Reports the body size as a 32-bit int; the size is computed by the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(246)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int getBodySize();
        
        /// <summary>
        /// Opens the 3xx body band. In the JMS BytesMessage contract these names follow, the body
        /// is a byte stream read in the order it was written, so reads should repeat the types of
        /// the writes. The value returned here comes in a VARIANT, with the same unboxing caveat as
        /// getByteProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispId(301)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object readByte();
        
        /// <summary>
        /// The VARIANT type of the boxed argument decides how the native side sees the byte, as
        /// described for setByteProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispId(302)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeByte([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// The result is an int so that an unsigned byte, 0 to 255, fits. Under the JMS contract,
        /// the stored byte 0xFF reads here as 255, whereas a signed read of the same byte gives -1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(303)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int readUnsignedByte();
        
        /// <summary>
        /// Passes the requested length as an int and gets the data back in a VARIANT. Callers
        /// should check the VARIANT's type and size instead of assuming exactly length bytes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(304)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object readBytes([System.Runtime.InteropServices.In()] int length);
        
        /// <summary>
        /// Writes the whole value passed in. writeBytes2 below writes only a slice of it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(305)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeBytes([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Following the JMS writeBytes(value, offset, length) form, offset and length select a
        /// slice of the array. For a 10-byte array, offset 2 and length 3 write elements 2, 3 and
        /// 4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(306)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeBytes2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param, [System.Runtime.InteropServices.In()] int offset, [System.Runtime.InteropServices.In()] int length);
        
        /// <summary>
        /// The flag is read back as an int, like the other yes/no members here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(307)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int readBoolean();
        
        [System.Runtime.InteropServices.DispId(308)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeBoolean([System.Runtime.InteropServices.In()] int param);
        
        /// <summary>
        /// The character value is also returned in a VARIANT. Check the managed type that arrives
        /// before casting it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(309)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object readChar();
        
        /// <summary>
        /// The character to write is passed as a VARIANT, so the boxed type decides how the native
        /// side receives it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(310)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeChar([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Reads a signed 16-bit value, the counterpart of writeShort just below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(311)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short readShort();
        
        [System.Runtime.InteropServices.DispId(312)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeShort([System.Runtime.InteropServices.In()] short param);
        
        /// <summary>
        /// The result is an int so that the full unsigned 16-bit range, 0 to 65535, fits; short
        /// stops at 32767. Under the JMS contract, the two bytes 0xFF 0xFF read here as 65535 and
        /// through readShort as -1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(313)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int readUnsignedShort();
        
        /// <summary>
        /// The int pair reads and writes a 32-bit signed value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(314)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int readInt();
        
        [System.Runtime.InteropServices.DispId(315)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeInt([System.Runtime.InteropServices.In()] int param);
        
        /// <summary>
        /// Declared ahead of readLong even though its dispatch id is higher. Late-bound callers
        /// bind by the ids, not by this order. The value is carried as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(317)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeLong([System.Runtime.InteropServices.In()] int param);
        
        /// <summary>
        /// Returns a 32-bit int, the same type that writeLong above takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(316)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int readLong();
        
        /// <summary>
        /// The float pair carries the 32-bit floating type both ways.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(318)]
        public virtual extern float readFloat();
        
        [System.Runtime.InteropServices.DispId(319)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeFloat([System.Runtime.InteropServices.In()] float param);
        
        /// <summary>
        /// The double pair carries the 64-bit floating type both ways.
        /// </summary>
        [System.Runtime.InteropServices.DispId(320)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double readDouble();
        
        [System.Runtime.InteropServices.DispId(321)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeDouble([System.Runtime.InteropServices.In()] double param);
        
        /// <summary>
        /// The string arrives as a BSTR and is copied into a managed string. It is meant to be read
        /// at a position where writeUTF wrote one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(322)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string readUTF();
        
        /// <summary>
        /// In the JMS contract this member mirrors, the string is stored in modified UTF-8 after a
        /// two-byte length. The matching read at that point in the body is readUTF.
        /// </summary>
        [System.Runtime.InteropServices.DispId(323)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeUTF([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Takes any value as a VARIANT. Under the JMS contract, it is written as the typed write
        /// for its kind, so a boxed int is stored as writeInt would store it and is read back with
        /// readInt.
        /// </summary>
        [System.Runtime.InteropServices.DispId(324)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void writeObject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// In the JMS BytesMessage contract, reset ends writing and moves the read position back to
        /// the start of the body. Writes therefore come before this call and reads after it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(325)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reset();
    }

    /// <summary>
    /// A second creatable COM class, this one for an exception object, activated through its own
    /// Guid in the same way as the message class. It reuses the 1xx object band. It then adds
    /// message text at 2xx and an error code, a linked exception and a code test at 3xx.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("EB8FDD63-5C55-4D11-A150-D324C5260D10")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CJMSCOMExceptionClass : IJMSCOMException, CJMSCOMException {
        
        /// <summary>
        /// Same dispatch id and shape as equals on the message class, so late-bound code can call
        /// either class through id 101 alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(101)]
        public virtual extern int equals([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        [System.Runtime.InteropServices.DispId(102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CJMSObject clone();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(103)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// Both message getters return a fresh BSTR that is copied into a managed string. The
        /// native object decides whether getLocalizedMessage text differs from this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(201)]
        public virtual extern string getMessage();
        
        [System.Runtime.InteropServices.DispId(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string getLocalizedMessage();
        
        /// <summary>
        /// The error code is returned as text, not as a number, so compare it as a string. The
        /// numeric JMSExceptionCode enum is taken only by testException below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(301)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string getErrorCode();
        
        /// <summary>
        /// Returns the linked exception through an interface pointer. If the native side returns a
        /// null pointer, callers get a null reference.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(302)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CJMSThrowable getLinkedException();
        
        /// <summary>
        /// The parameter named pErrorCode is the throwable to link. It is passed into the call as
        /// an interface pointer and is not copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(303)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setLinkedException([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSThrowable pErrorCode);
        
        /// <summary>
        /// The enum argument crosses as its underlying integer, and the int result is passed back
        /// unchanged. How that result encodes the outcome of the test is set by the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(304)]
        public virtual extern int testException([System.Runtime.InteropServices.In()] JMSExceptionCode errCode);
    }
}
