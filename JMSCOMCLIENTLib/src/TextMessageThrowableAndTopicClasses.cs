#pragma warning disable CS8981, IDE1006

namespace JMSCOMCLIENTLib {
    /// <summary>CJMSTextMessage Class</summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [global::System.Runtime.InteropServices.GuidAttribute("7F874938-0D96-4EFB-BDC0-74E2DBD235CF")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class CJMSTextMessageClass : IJMSTextMessage, CJMSTextMessage {
        
        /// <summary>
        /// The argument goes to COM as an interface pointer, and the answer comes back as a plain
        /// int, not a bool. Nothing in the wrapper converts it, so the caller must decide how to
        /// read it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern int equals([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The copy is typed only as CJMSObject. To reach message members again you must cast it.
        /// On a COM object that cast does a QueryInterface, which throws InvalidCastException if
        /// the object does not support the interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// The BSTR result becomes a new managed string. C# names are case-sensitive, so calling
        /// the inherited ToString() on this wrapper does not reach this lower-case method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// No PreserveSig is applied, so a failing HRESULT from the COM object surfaces as an
        /// exception, usually a COMException. This holds for every method here that returns void or
        /// a converted value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(201)]
        public virtual extern void acknowledge();
        
        /// <summary>
        /// Takes no arguments and returns nothing. Strings already fetched through getText are
        /// separate managed copies, so they keep their old contents after this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(202)]
        public virtual extern void clearBody();
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. A null pointer
        /// from COM arrives as a null reference, so callers should check for null before using the
        /// destination.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(203)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSDestination();
        
        /// <summary>
        /// The destination is passed as an interface pointer for the duration of the call. Passing
        /// null sends a null pointer, and what that means is decided entirely by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(204)]
        public virtual extern void setJMSDestination([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSDestination pDest);
        
        /// <summary>
        /// The enum travels as its underlying integer. C# enums accept any value of that type, so a
        /// number with no named member still arrives without any check here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(205)]
        public virtual extern JMSDeliveryMode getJMSDeliveryMode();
        
        /// <summary>
        /// The enum argument is sent as its integer value with no validation in the wrapper.
        /// Casting an arbitrary int to JMSDeliveryMode passes straight through to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(206)]
        public virtual extern void setJMSDeliveryMode([global::System.Runtime.InteropServices.InAttribute()] JMSDeliveryMode pDelMode);
        
        /// <summary>
        /// A null BSTR comes back as null, not as an empty string. Callers comparing IDs should
        /// handle both cases.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(207)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getJMSMessageID();
        
        /// <summary>
        /// The managed string is copied into a freshly allocated BSTR for the call and freed
        /// afterwards. A null string is sent as a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(208)]
        public virtual extern void setJMSMessageID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string messageID);
        
        /// <summary>
        /// The result is a 32-bit int, so it spans only -2,147,483,648 to 2,147,483,647. Any
        /// meaning given to the number, such as a time unit, comes from the COM object, not from
        /// this wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(209)]
        public virtual extern int getJMSTimestamp();
        
        /// <summary>
        /// The value is passed by value as a 32-bit int. Storing a 64-bit C# long here needs an
        /// explicit cast, which drops the high bits.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(210)]
        public virtual extern void setJMSTimestamp([global::System.Runtime.InteropServices.InAttribute()] int timestamp);
        
        /// <summary>
        /// Uses the same 32-bit int range as getJMSTimestamp. The wrapper does not interpret or
        /// convert the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(211)]
        public virtual extern int getJMSExpiration();
        
        /// <summary>
        /// Passed as a 32-bit int by value. There is no range check before the call reaches COM.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(212)]
        public virtual extern void setJMSExpiration([global::System.Runtime.InteropServices.InAttribute()] int expiration);
        
        /// <summary>
        /// The flag comes back as an int, not a bool. Nothing in this wrapper maps it to true or
        /// false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(213)]
        public virtual extern int getJMSRedelivered();
        
        /// <summary>
        /// The flag is sent as an int. A C# bool has to be converted by the caller first, for
        /// example redelivered ? 1 : 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(214)]
        public virtual extern void setJMSRedelivered([global::System.Runtime.InteropServices.InAttribute()] int redelivered);
        
        /// <summary>
        /// The priority is returned as a raw int. The managed side applies no bounds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(215)]
        public virtual extern int getJMSPriority();
        
        /// <summary>
        /// Any int is forwarded unchanged. Whether out-of-range priorities are accepted is decided
        /// by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(216)]
        public virtual extern void setJMSPriority([global::System.Runtime.InteropServices.InAttribute()] int priority);
        
        /// <summary>
        /// Returns the same CJMSDestination interface type as getJMSDestination. A null pointer
        /// becomes a null reference.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(217)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSReplyTo();
        
        /// <summary>
        /// Takes the same kind of destination interface pointer as setJMSDestination. null is
        /// forwarded as a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(218)]
        public virtual extern void setJMSReplyTo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSDestination destination);
        
        /// <summary>
        /// The string form of the correlation ID comes back as a BSTR and becomes a new managed
        /// string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(219)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getJMSCorrelationID();
        
        /// <summary>
        /// The argument is copied into a temporary BSTR for the call. A null string goes through as
        /// a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(220)]
        public virtual extern void setJMSCorrelationID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string correlationID);
        
        /// <summary>
        /// The VARIANT result is turned into whatever managed type its variant type maps to. A
        /// one-dimensional SAFEARRAY of VT_UI1 arrives as byte[], so callers should check the
        /// runtime type before casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(221)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object getJMSCorrelationIDAsBytes();
        
        /// <summary>
        /// The object is marshaled to a VARIANT by its runtime type. A byte[] becomes a SAFEARRAY
        /// of VT_UI1, and null becomes VT_EMPTY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(222)]
        public virtual extern void setJMSCorrelationIDAsBytes([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object correlationID);
        
        /// <summary>
        /// The type string comes back as a BSTR. A null BSTR arrives as null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(223)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getJMSType();
        
        /// <summary>
        /// The parameter is named JMSType, like the header it sets. It is sent as a temporary BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(224)]
        public virtual extern void setJMSType([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string JMSType);
        
        /// <summary>
        /// Both the property name and the result cross as BSTRs. The lookup by name happens
        /// entirely on the COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(225)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getStringProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The name and the value are each copied into their own BSTR for the call. Either can be
        /// null independently.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(226)]
        public virtual extern void setStringProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string property);
        
        /// <summary>
        /// Returns a 32-bit int, looked up by the BSTR name. No type conversion is done on the
        /// managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(227)]
        public virtual extern int getIntProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The name is sent as a BSTR and the value as a plain 32-bit int, by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(228)]
        public virtual extern void setIntProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] int property);
        
        /// <summary>
        /// Like the other flags here, the boolean property comes back as an int. The wrapper does
        /// not map it to bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(229)]
        public virtual extern int getBooleanProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The value parameter is an int, not a bool. A C# bool has to be turned into a number by
        /// the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(230)]
        public virtual extern void setBooleanProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] int property);
        
        /// <summary>
        /// The double result is returned by value with no conversion, read by the BSTR name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(231)]
        public virtual extern double getDoubleProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The double is passed by value. NaN and infinities cross unchanged, because no check
        /// exists in the wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(232)]
        public virtual extern void setDoubleProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] double property);
        
        /// <summary>
        /// float is a 4-byte value, narrower than getDoubleProperty's double. Widening it to double
        /// afterwards can show extra digits, for example 0.1f becomes about 0.100000001.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(233)]
        public virtual extern float getFloatProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// A double argument must be cast to float first, which rounds it to single precision
        /// before the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(234)]
        public virtual extern void setFloatProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] float property);
        
        /// <summary>
        /// Unlike the other typed getters, this returns a VARIANT as object. The managed type you
        /// receive follows the variant type the COM object puts in it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(235)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object getByteProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The object is converted to a VARIANT by its runtime type. A C# byte becomes VT_UI1 and
        /// an sbyte becomes VT_I1, so the type you box decides what COM receives.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(236)]
        public virtual extern void setByteProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Declared with a 32-bit int, the same width as getIntProperty's result. It cannot hold a
        /// value outside the int range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(237)]
        public virtual extern int getLongProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The value parameter is also a 32-bit int. A C# long needs an explicit cast before it can
        /// be passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(238)]
        public virtual extern void setLongProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] int property);
        
        /// <summary>
        /// The result is a 16-bit short, covering -32,768 to 32,767.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(239)]
        public virtual extern short getShortProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// A value held in an int must be cast to short. In an unchecked context, 40000 becomes
        /// 40000 - 65536 = -25536 before it is sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(240)]
        public virtual extern void setShortProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] short property);
        
        /// <summary>
        /// The VARIANT is mapped to a managed object by its variant type. VT_I4 arrives as int,
        /// VT_BSTR as string and VT_R8 as double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(241)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object getObjectProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The boxed value's runtime type picks the VARIANT type: int gives VT_I4, string gives
        /// VT_BSTR, double gives VT_R8 and bool gives VT_BOOL. null is sent as VT_EMPTY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(242)]
        public virtual extern void setObjectProperty([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Takes no property name, so nothing on this side narrows the call to a single property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(243)]
        public virtual extern void clearProperties();
        
        /// <summary>
        /// Names come back through a CJMSEnumeration interface rather than an array, so walking
        /// them means making further calls on the returned object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(244)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getPropertyNames();
        
        /// <summary>
        /// The name goes as a BSTR and the answer returns as an int, not a bool. The wrapper leaves
        /// the interpretation to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(245)]
        public virtual extern int propertyExists([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The size is returned as a 32-bit int. How it is measured is decided by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(246)]
        public virtual extern int getBodySize();
        
        /// <summary>
        /// DispId 301 sits above the 2xx message members and belongs to the text body. The BSTR
        /// result becomes a new managed string that later calls do not change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(301)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getText();
        
        /// <summary>
        /// The text is copied into a temporary BSTR for the call. Passing null sends a null BSTR
        /// rather than an empty one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(302)]
        public virtual extern void setText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
    }
    
    /// <summary>CJMSThrowable Class</summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [global::System.Runtime.InteropServices.GuidAttribute("FFA8A5CB-DC60-4400-ACB9-0CC054EA9C9C")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class CJMSThrowableClass : IJMSThrowable, CJMSThrowable {
        
        /// <summary>
        /// Same DispId 101 and signature as equals in the other classes. The argument goes as an
        /// interface pointer and the result is an int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern int equals([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The copy comes back typed as CJMSObject. Casting it to CJMSThrowable performs a
        /// QueryInterface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// This lower-case method is separate from the inherited .NET ToString(), so only a direct
        /// call reaches the COM object's text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// The class does not derive from System.Exception, so it cannot be used with throw or
        /// catch. Its text is fetched by this explicit BSTR call instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(201)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getMessage();
        
        /// <summary>
        /// A separate COM call from getMessage, at DispId 202. Each call returns its own managed
        /// string, and either may be null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(202)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getLocalizedMessage();
    }
    
    /// <summary>CJMSTopic Class</summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [global::System.Runtime.InteropServices.GuidAttribute("11739894-0250-4532-8D73-1F4E39E27CA3")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class CJMSTopicClass : IJMSTopic, CJMSTopic {
        
        /// <summary>
        /// Follows the shared DispId 101 equals pattern: an interface-pointer argument and an int
        /// result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern int equals([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// Returns a CJMSObject that needs a cast, which triggers a QueryInterface, before topic
        /// members are reachable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// Separate from the .NET ToString() because C# names are case-sensitive. The BSTR result
        /// becomes a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// The name comes back as a BSTR. A null BSTR arrives as null, not as an empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(201)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getTopicName();
    }
    
    /// <summary>CJMSTopicConnection Class</summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("JMSCOMCLIENTLib.IJMSExceptionListener\0\0")]
    [global::System.Runtime.InteropServices.GuidAttribute("AD8BD693-EE0B-4515-8B9E-4F202808F99A")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class CJMSTopicConnectionClass : IJMSTopicConnection, CJMSTopicConnection, IJMSExceptionListener_Event {
        
        /// <summary>
        /// Same shared equals signature at DispId 101. The int result is not converted to bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern int equals([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The clone is typed as CJMSObject and must be cast, via QueryInterface, to reach
        /// connection members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// Reached only by calling this lower-case name; the inherited ToString() does not forward
        /// here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// Takes no arguments. Any failure reported by the COM object surfaces as an exception,
        /// because no PreserveSig is applied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(201)]
        public virtual extern void start();
        
        /// <summary>
        /// Like start, this has no parameters. Any state it changes lives only in the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(202)]
        public virtual extern void stop();
        
        /// <summary>
        /// Calling close does not release the runtime callable wrapper itself. Its COM reference is
        /// dropped only when the wrapper is collected or Marshal.ReleaseComObject is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(203)]
        public virtual extern void close();
        
        /// <summary>
        /// The client ID comes back as a BSTR. A null BSTR becomes null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(204)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getClientID();
        
        /// <summary>
        /// The ID is sent as a temporary BSTR. Whether a second call is accepted is decided by the
        /// COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(205)]
        public virtual extern void setClientID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Returns the metadata as a CJMSConnectionMetaData interface pointer wrapped for managed
        /// use. A null pointer becomes null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(208)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSConnectionMetaData getMetaData();
        
        /// <summary>
        /// The argument is marshaled as an IUnknown pointer. A managed object passed here gets a
        /// COM callable wrapper, so the COM object can call back into it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(209)]
        public virtual extern void setExceptionListener([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIUnknown);
        
        /// <summary>
        /// Takes no argument, unlike setExceptionListener, so no listener object is passed across
        /// in this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(210)]
        public virtual extern void setExceptionListener2();
        
        /// <summary>
        /// No parameters. Whatever reset means is carried out by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(211)]
        public virtual extern void resetExceptionListener();
        
        /// <summary>
        /// The interval is a plain 32-bit int. Its unit and valid range are decided on the COM
        /// side, with no check here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(212)]
        public virtual extern void setPingInterval([global::System.Runtime.InteropServices.InAttribute()] int interval);
        
        /// <summary>
        /// The URL comes back as a BSTR converted to a managed string. null is possible.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(213)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getBrokerURL();
        
        /// <summary>
        /// Both flags are plain ints, not a bool and an enum, so the caller chooses the numbers.
        /// The new session comes back as a CJMSTopicSession interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall), global::System.Runtime.InteropServices.DispIdAttribute(301)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CJMSTopicSession createTopicSession([global::System.Runtime.InteropServices.InAttribute()] int transactedVar, [global::System.Runtime.InteropServices.InAttribute()] int acknowledgeMode);
        
        /// <summary>
        /// Runs when a handler subscribes to onException through IJMSExceptionListener_Event. The
        /// runtime then connects to the COM connection point for the IJMSExceptionListener source
        /// interface named in ComSourceInterfaces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_onException(IJMSExceptionListener_onExceptionEventHandler handler);
        
        /// <summary>
        /// The counterpart to add_onException. Pass the handler that was added so that it stops
        /// receiving onException callbacks from the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_onException(IJMSExceptionListener_onExceptionEventHandler handler);
    }
}
