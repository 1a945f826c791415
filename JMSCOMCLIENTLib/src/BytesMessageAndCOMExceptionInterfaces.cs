#pragma warning disable 1591

namespace JMSCOMCLIENTLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Provides an stream of bytes containing a message body.
    /// Used for sending and receiving messages of type BytesMessage.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2C8436FB-7A2D-4570-89EE-C8561A1814D8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IJMSBytesMessage : IJMSMessage {
        
        /// <summary>
        /// Redeclared even though IJMSMessage is the base. A ComImport interface builds its vtable
        /// only from the members declared in it, in declaration order. This list must therefore
        /// keep the COM interface's slot order: moving, inserting or dropping a member shifts every
        /// later call into the wrong slot. The int result is not turned into a bool by the
        /// marshaller, so the caller must interpret it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int equals([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// MethodImplOptions.InternalCall together with ComImport means there is no managed body;
        /// the runtime routes the call to the COM object. The result crosses as an interface
        /// pointer and arrives wrapped in a runtime callable wrapper, which a caller can release
        /// early with Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSObject clone();
        
        /// <summary>
        /// The BSTR result is copied into a managed string by the marshaller, so the caller only
        /// ever holds the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string toString();
        
        /// <summary>
        /// No arguments and no result. None of these members set PreserveSig, so a failing HRESULT
        /// from the server is raised as an exception rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void acknowledge();
        
        /// <summary>
        /// DispIds are grouped: 101 to 103 for the object-level calls, 201 to 246 for the header,
        /// property and size calls, and 301 to 325 for the body calls. Late-bound IDispatch callers
        /// use these ids, so a new member must not reuse one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void clearBody();
        
        /// <summary>
        /// The destination comes back wrapped in a runtime callable wrapper. A null interface
        /// pointer from the server arrives as null, so check the result before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSDestination getJMSDestination();
        
        /// <summary>
        /// [In] makes the destination flow into the call only. A null reference crosses as a null
        /// interface pointer, and the COM object decides whether to accept it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSDestination([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSDestination pDest);
        
        /// <summary>
        /// JMSDeliveryMode is marshalled as its underlying integer. A number with no named member
        /// in the enum still arrives, just without a name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        JMSDeliveryMode getJMSDeliveryMode();
        
        /// <summary>
        /// The enum crosses as its integer value. An arbitrary int cast to JMSDeliveryMode compiles
        /// and reaches the server without any check on this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSDeliveryMode([System.Runtime.InteropServices.In] JMSDeliveryMode pDelMode);
        
        /// <summary>
        /// A null BSTR from the server becomes a null string, so callers should not assume a
        /// non-null id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getJMSMessageID();
        
        /// <summary>
        /// The managed string is converted to a BSTR that exists only for the duration of this
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSMessageID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string messageID);
        
        /// <summary>
        /// Declared as a 32-bit int, so a .NET caller sees the value within Int32 range whatever
        /// unit the server uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getJMSTimestamp();
        
        /// <summary>
        /// Takes the same 32-bit int the getter returns, so a value read with getJMSTimestamp can
        /// be written back unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSTimestamp([System.Runtime.InteropServices.In] int timestamp);
        
        /// <summary>
        /// Also a 32-bit int. Zero and negative values pass through as ordinary numbers; any
        /// special meaning belongs to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getJMSExpiration();
        
        /// <summary>
        /// In the 200 range each getter and setter takes adjacent ids, odd for get and even for
        /// set, from 203 to 242; here they are 211 and 212.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSExpiration([System.Runtime.InteropServices.In] int expiration);
        
        /// <summary>
        /// The flag is returned as an int, not a bool. Nothing on this side maps it to true or
        /// false; that is the caller's job.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getJMSRedelivered();
        
        /// <summary>
        /// Takes the flag as an int. Whatever number is given is passed through unchanged, so
        /// converting from bool is up to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(214)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSRedelivered([System.Runtime.InteropServices.In] int redelivered);
        
        /// <summary>
        /// Plain int result; this side enforces no range on the priority.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(215)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getJMSPriority();
        
        /// <summary>
        /// Any int reaches the COM object; range checking, if any, happens there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(216)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSPriority([System.Runtime.InteropServices.In] int priority);
        
        /// <summary>
        /// Works like getJMSDestination: a wrapped destination, or null when the server returns no
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(217)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSDestination getJMSReplyTo();
        
        /// <summary>
        /// Passes the destination as an [In] interface pointer. A null reference crosses as a null
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(218)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSReplyTo([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSDestination destination);
        
        /// <summary>
        /// Text identifier returned as a copied BSTR. A null BSTR becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(219)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getJMSCorrelationID();
        
        /// <summary>
        /// Converted to a BSTR for the call only. This is the string form of the value that
        /// getJMSCorrelationIDAsBytes returns as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(220)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSCorrelationID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string correlationID);
        
        /// <summary>
        /// UnmanagedType.Struct makes the value travel as a VARIANT. The returned object's managed
        /// type follows the VARIANT's type, so check it before casting rather than assume a
        /// particular array type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(221)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object getJMSCorrelationIDAsBytes();
        
        /// <summary>
        /// The object is packed into a VARIANT according to its runtime type, and a managed array
        /// becomes a SAFEARRAY. The server decides which VARIANT types it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(222)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSCorrelationIDAsBytes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object correlationID);
        
        /// <summary>
        /// BSTR result copied into a managed string; a null BSTR becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(223)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getJMSType();
        
        /// <summary>
        /// The parameter named JMSType is a plain string, converted to a BSTR for this call only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(224)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setJMSType([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string JMSType);
        
        /// <summary>
        /// Every typed property getter from here through getObjectProperty takes the name as a
        /// BSTR. The name is passed through unchanged, so matching rules such as case sensitivity
        /// belong to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(225)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getStringProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Both parameters are strings, the name first and then the value. Swapping them still
        /// compiles, so keep the order when calling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(226)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setStringProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string property);
        
        /// <summary>
        /// Returns a 32-bit int. If the property is absent or has another type, the server reports
        /// the failure through the HRESULT, which arrives as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(227)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getIntProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Name as a BSTR, then the value as a plain 32-bit int passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(228)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setIntProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] int property);
        
        /// <summary>
        /// Booleans cross as int in both directions, matching readBoolean and writeBoolean further
        /// down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(229)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getBooleanProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The flag is passed as an int. A caller holding a bool must convert it, for example to 1
        /// or 0, in the form the server expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(230)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBooleanProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] int property);
        
        /// <summary>
        /// Returns a double directly: an 8-byte floating-point value on both sides, with no VARIANT
        /// involved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(231)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double getDoubleProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// System.Double is the same type as double; only the spelling differs from the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(232)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDoubleProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] System.Double property);
        
        /// <summary>
        /// Returns a 4-byte float. Widening the result to double on the managed side is exact.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(233)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        float getFloatProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Passes a 4-byte float by value. A double argument must be narrowed explicitly before the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(234)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setFloatProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] float property);
        
        /// <summary>
        /// The byte value uses a VARIANT rather than a fixed integer type, so the boxed managed
        /// type depends on what the server fills in. Check it before unboxing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object getByteProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The object is packed into a VARIANT by its runtime type, so the boxed type passed
        /// decides which VARIANT type the server receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(236)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setByteProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Declared as int, like setLongProperty and readLong/writeLong, so these calls carry
        /// 32-bit values on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(237)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getLongProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Takes a 32-bit int; a .NET long must be narrowed explicitly before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(238)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setLongProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] int property);
        
        /// <summary>
        /// Returns a 16-bit short, range -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(239)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short getShortProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Passes a 16-bit short. An int argument needs an explicit cast, which silently wraps
        /// values outside the short range; for example, (short)40000 becomes -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(240)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setShortProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] short property);
        
        /// <summary>
        /// Returns any property as a VARIANT-backed object. This helps when the stored type is
        /// unknown, at the cost of checking the result's type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(241)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object getObjectProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// The value's runtime type decides the VARIANT type sent, so a boxed int and a boxed short
        /// produce different VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(242)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setObjectProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// No parameters and no result. A failure still surfaces as an exception from the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(243)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void clearProperties();
        
        /// <summary>
        /// The names come back as a CJMSEnumeration reference wrapped like the other interface
        /// results, not as a managed collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(244)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSEnumeration getPropertyNames();
        
        /// <summary>
        /// The answer is an int, not a bool, so compare it yourself before calling a typed getter
        /// on the name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(245)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int propertyExists([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Returns the body size as a 32-bit int. It uses the last 200-range id, so it sits with
        /// the message calls rather than the body calls that follow.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(246)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getBodySize();
        
        /// <summary>
        /// Body calls start at DispId 301. The byte comes back in a VARIANT, so check its managed
        /// type before unboxing; readUnsignedByte returns a plain int instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object readByte();
        
        /// <summary>
        /// The boxed argument is packed into a VARIANT by its runtime type, so the type boxed by
        /// the caller is the type the server sees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeByte([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Returns an int, which holds every 8-bit value from 0 to 255; for example, 200 stays 200
        /// rather than turning negative.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int readUnsignedByte();
        
        /// <summary>
        /// length is passed by value as an int. The bytes come back as a VARIANT, so check the
        /// returned object's type and actual size rather than assume it holds exactly length items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object readBytes([System.Runtime.InteropServices.In] int length);
        
        /// <summary>
        /// Writes whatever the VARIANT holds. A managed byte[] is marshalled as a SAFEARRAY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeBytes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// COM interfaces cannot overload a name, so this three-argument form has its own name and
        /// DispId 306. offset and length are plain ints passed by value alongside the VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeBytes2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param, [System.Runtime.InteropServices.In] int offset, [System.Runtime.InteropServices.In] int length);
        
        /// <summary>
        /// Returns a boolean as an int, the same convention as getBooleanProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int readBoolean();
        
        /// <summary>
        /// Takes the boolean as an int. The number given is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(308)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeBoolean([System.Runtime.InteropServices.In] int param);
        
        /// <summary>
        /// The character comes back in a VARIANT, so its managed type must be checked before
        /// casting to char.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(309)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object readChar();
        
        /// <summary>
        /// The boxed char or other value is packed into a VARIANT by its runtime type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeChar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Returns a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short readShort();
        
        /// <summary>
        /// Passes a 16-bit short; wider integers must be cast first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(312)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeShort([System.Runtime.InteropServices.In] short param);
        
        /// <summary>
        /// Returns an int, which holds 0 to 65535 without a sign; for example, 65535 stays 65535
        /// instead of becoming -1 as a short would.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(313)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int readUnsignedShort();
        
        /// <summary>
        /// Plain 32-bit int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(314)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int readInt();
        
        /// <summary>
        /// Plain 32-bit int argument passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(315)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeInt([System.Runtime.InteropServices.In] int param);
        
        /// <summary>
        /// Declared as a 32-bit int, like the long property accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(316)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int readLong();
        
        /// <summary>
        /// Takes a 32-bit int; a .NET long must be narrowed explicitly first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(317)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeLong([System.Runtime.InteropServices.In] int param);
        
        /// <summary>
        /// Returns a 4-byte float.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(318)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        float readFloat();
        
        /// <summary>
        /// Passes a 4-byte float by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(319)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeFloat([System.Runtime.InteropServices.In] float param);
        
        /// <summary>
        /// Returns an 8-byte double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(320)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double readDouble();
        
        /// <summary>
        /// Passes an 8-byte double by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(321)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeDouble([System.Runtime.InteropServices.In] double param);
        
        /// <summary>
        /// The string comes back as a BSTR copied into a managed string; a null BSTR becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(322)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string readUTF();
        
        /// <summary>
        /// Converted to a BSTR for this call only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(323)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeUTF([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Accepts any value as a VARIANT typed by the argument's runtime type. This interface
        /// declares no readObject counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(324)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeObject([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// The last member, at DispId 325. New members must go after it so the existing vtable
        /// slots stay in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(325)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void reset();
    }

    /// <summary>
    /// Provides an API through which methods and properties for a JMSCOMException object can be invoked.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FE8C0E7F-6E13-44BC-86B4-CD0795597EB8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IJMSCOMException : IJMSThrowable {
        
        /// <summary>
        /// Redeclares the IJMSThrowable members for the same vtable reason as in IJMSBytesMessage.
        /// Ids 101 to 103 repeat here because DispIds are scoped to each interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int equals([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The result is an interface pointer wrapped in a runtime callable wrapper, released like
        /// the other COM references.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSObject clone();
        
        /// <summary>
        /// BSTR result copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string toString();
        
        /// <summary>
        /// The message text as a copied BSTR. A null BSTR becomes null, so check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getMessage();
        
        /// <summary>
        /// Same string marshalling as getMessage, under DispId 202.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getLocalizedMessage();
        
        /// <summary>
        /// Returns the code as a string, not a number, so it cannot be compared directly with a
        /// JMSExceptionCode value; testException is the member that takes the enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getErrorCode();
        
        /// <summary>
        /// Returns another throwable wrapped as CJMSThrowable, or null when the server returns no
        /// pointer. Check for null before following it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSThrowable getLinkedException();
        
        /// <summary>
        /// Counterpart of getLinkedException. It takes a CJMSThrowable reference as an [In]
        /// interface pointer, and a null reference crosses as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setLinkedException([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSThrowable pErrorCode);
        
        /// <summary>
        /// The enum crosses as its integer value, and the result is an int rather than a bool, left
        /// for the caller to interpret.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int testException([System.Runtime.InteropServices.In] JMSExceptionCode errCode);
    }
}
#pragma warning restore 1591
