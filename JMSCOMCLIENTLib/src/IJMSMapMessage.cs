/*
 * Declares the managed view of a COM dual interface for a map-style JMS message, so .NET code can
 * drive a native COM object through it. Every method is marked InternalCall on a ComImport
 * interface, so the runtime supplies the bodies and forwards each call to the wrapped COM object.
 * DispIds fall into three bands: 101–103 for general object operations, 201–246 for message
 * headers and properties, and 301–324 for named items in the map body. Strings cross as BSTRs,
 * other JMS types as COM interface pointers, and values typed object as VARIANTs. Declaration
 * order matters because it fixes the vtable slots used for early-bound calls.
 */
namespace JMSCOMCLIENTLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to this type, so it must match the native interface exactly. FDual with FDispatchable marks
    /// the interface as reachable both through its vtable and through IDispatch. COM interop does
    /// not splice the slots of the IJMSMessage base interface into this one. That is why the
    /// general and message-level members are declared again here, in the native order.
    /// </summary>
    [GuidAttribute("A54D5E79-4E57-45C2-8DE7-5E4907FF2418")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IJMSMapMessage : IJMSMessage {
        
        /// <summary>
        /// The result comes back as a plain int rather than a bool, and the argument crosses as a
        /// COM interface pointer to the other object.
        /// </summary>
        [DispId(101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int equals([InAttribute()] [MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The copy is typed as CJMSObject, not as this interface, so a caller must cast it to
        /// reach the map accessors. That cast performs a QueryInterface on the new object.
        /// </summary>
        [DispId(102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and takes care of releasing
        /// the native string.
        /// </summary>
        [DispId(103)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        
        /// <summary>
        /// The message-level band starts here at 201, separate from the 101–103 band, with each
        /// DispId matching the native dispatch ID for the same member.
        /// </summary>
        [DispId(201)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void acknowledge();
        
        [DispId(202)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void clearBody();
        
        /// <summary>
        /// The destination crosses both ways as a CJMSDestination interface pointer, so the getter
        /// hands back a wrapper around the native object rather than a managed copy.
        /// </summary>
        [DispId(203)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSDestination();
        
        [DispId(204)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSDestination([InAttribute()] [MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        
        /// <summary>
        /// The delivery mode crosses as the underlying integer of the JMSDeliveryMode enum, so both
        /// sides must agree on its numeric values.
        /// </summary>
        [DispId(205)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        JMSDeliveryMode getJMSDeliveryMode();
        
        [DispId(206)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSDeliveryMode([InAttribute()] JMSDeliveryMode pDelMode);
        
        /// <summary>
        /// The message ID is a BSTR in both directions.
        /// </summary>
        [DispId(207)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSMessageID();
        
        [DispId(208)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSMessageID([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string messageID);
        
        /// <summary>
        /// Timestamps and expirations are 32-bit ints here, so only values in the Int32 range
        /// (−2,147,483,648 to 2,147,483,647) can pass through these getters and setters.
        /// </summary>
        [DispId(209)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getJMSTimestamp();
        
        [DispId(210)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSTimestamp([InAttribute()] int timestamp);
        
        [DispId(211)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getJMSExpiration();
        
        [DispId(212)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSExpiration([InAttribute()] int expiration);
        
        /// <summary>
        /// The redelivered flag, like the other true/false values in this interface, travels as an
        /// int rather than a bool.
        /// </summary>
        [DispId(213)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getJMSRedelivered();
        
        [DispId(214)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSRedelivered([InAttribute()] int redelivered);
        
        [DispId(215)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getJMSPriority();
        
        [DispId(216)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSPriority([InAttribute()] int priority);
        
        [DispId(217)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSReplyTo();
        
        [DispId(218)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSReplyTo([InAttribute()] [MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        
        [DispId(219)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSCorrelationID();
        
        [DispId(220)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSCorrelationID([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string correlationID);
        
        /// <summary>
        /// The byte form of the correlation ID crosses as a VARIANT surfaced as object. Its
        /// concrete managed type depends on what the native side stores in the VARIANT, so callers
        /// must cast it.
        /// </summary>
        [DispId(221)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getJMSCorrelationIDAsBytes();
        
        [DispId(222)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSCorrelationIDAsBytes([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object correlationID);
        
        [DispId(223)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSType();
        
        [DispId(224)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setJMSType([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string JMSType);
        
        /// <summary>
        /// The property accessors from 225 to 242 come in get/set pairs keyed by a property name
        /// passed as a BSTR, one pair per value type.
        /// </summary>
        [DispId(225)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getStringProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(226)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setStringProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string property);
        
        [DispId(227)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getIntProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(228)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setIntProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] int property);
        
        /// <summary>
        /// Boolean properties use int in both directions, matching the int used for flags elsewhere
        /// in the interface.
        /// </summary>
        [DispId(229)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getBooleanProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(230)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setBooleanProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] int property);
        
        [DispId(231)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double getDoubleProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(232)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setDoubleProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] double property);
        
        [DispId(233)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        float getFloatProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(234)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setFloatProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] float property);
        
        /// <summary>
        /// Byte properties do not use a .NET byte. They cross as a VARIANT surfaced as object, so
        /// the getter needs a cast and the setter receives whatever VARIANT the managed value
        /// becomes.
        /// </summary>
        [DispId(235)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getByteProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(236)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setByteProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Long properties are 32-bit ints here, the same width as int properties, so values
        /// outside the Int32 range cannot be set or read.
        /// </summary>
        [DispId(237)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getLongProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(238)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setLongProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] int property);
        
        [DispId(239)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        short getShortProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(240)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setShortProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] short property);
        
        /// <summary>
        /// The object-property pair accepts and returns any value that marshals to a VARIANT.
        /// </summary>
        [DispId(241)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getObjectProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        [DispId(242)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setObjectProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Clears the message properties only. The DispIds 243–245 that follow cover enumerating
        /// and probing the properties.
        /// </summary>
        [DispId(243)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void clearProperties();
        
        /// <summary>
        /// The names come back as a CJMSEnumeration interface pointer rather than a managed
        /// collection.
        /// </summary>
        [DispId(244)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getPropertyNames();
        
        /// <summary>
        /// Existence is reported as an int, with no bool conversion applied by the marshaler.
        /// </summary>
        [DispId(245)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int propertyExists([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// This is the last member of the message-level band. The band that follows holds the map
        /// body.
        /// </summary>
        [DispId(246)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getBodySize();
        
        /// <summary>
        /// The map body accessors from 301 onward take an itemName and are separate methods from
        /// the property accessors above. Booleans again travel as int.
        /// </summary>
        [DispId(301)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getBoolean([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(302)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setBoolean([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] int param);
        
        /// <summary>
        /// Single bytes in the map body cross as a VARIANT surfaced as object, the same as byte
        /// properties.
        /// </summary>
        [DispId(303)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getByte([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(304)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setByte([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Besides the item name, the reader passes a length as an int. The returned bytes arrive
        /// as a VARIANT surfaced as object.
        /// </summary>
        [DispId(305)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getBytes([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] int length);
        
        /// <summary>
        /// The plain byte setter takes the whole value as one VARIANT. The variant that follows
        /// adds an offset and a length.
        /// </summary>
        [DispId(306)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setBytes([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// This overload takes an offset and a length into param. COM has no overloading, so it
        /// needs a distinct name, hence the suffix. The name must stay as it is for calls
        /// bound by name through IDispatch.
        /// </summary>
        [DispId(307)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setBytes2([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object param, [InAttribute()] int offset, [InAttribute()] int length);
        
        /// <summary>
        /// Characters cross as a VARIANT surfaced as object rather than as a .NET char, so the
        /// getter needs a cast.
        /// </summary>
        [DispId(308)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getChar([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(309)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setChar([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// Shorts are 16-bit, so they carry only values from −32,768 to 32,767.
        /// </summary>
        [DispId(310)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        short getShort([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(311)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setShort([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] short param);
        
        [DispId(312)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getInt([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(313)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setInt([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] int param);
        
        /// <summary>
        /// Here setLong's DispId 314 comes before getLong's 315, the reverse of the get-then-set
        /// order used elsewhere. The declaration order stays as it is because it must match the
        /// native vtable slots. Long items are 32-bit ints, the same as long properties.
        /// </summary>
        [DispId(314)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setLong([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] int param);
        
        [DispId(315)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int getLong([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        /// <summary>
        /// Float items are single precision and double items double precision, each passed by
        /// value.
        /// </summary>
        [DispId(316)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        float getFloat([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(317)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setFloat([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] float param);
        
        [DispId(318)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double getDouble([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(319)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setDouble([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] double param);
        
        /// <summary>
        /// String items are BSTRs in both directions.
        /// </summary>
        [DispId(320)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getString([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
        
        [DispId(321)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setString([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Any value that marshals to a VARIANT can be stored under itemName through this setter.
        /// </summary>
        [DispId(322)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void setObject([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object param);
        
        /// <summary>
        /// The item names come back as a CJMSEnumeration interface pointer, the same type used for
        /// property names.
        /// </summary>
        [DispId(323)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getMapNames();
        
        /// <summary>
        /// Existence is reported as an int. As the last declared member, this occupies the final
        /// vtable slot of the interface.
        /// </summary>
        [DispId(324)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int itemExists([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string itemName);
    }
}
