/*
 * Exposes a COM-implemented object message to managed code. The class is a runtime-callable
 * wrapper: every member is an extern stub with no managed body, so the runtime forwards each call
 * to the COM object with the class Guid and converts arguments as the MarshalAs attributes direct.
 * By dispatch id the members form three groups: the common object trio at 0x65–0x67, header,
 * property and body-size accessors from 0xc9 to 0xf6, and the object payload pair at 0x12d–0x12e.
 * No fields are declared, so all message state lives on the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// ComImport with this Guid makes constructing the class ask COM to create an object with that
    /// class id, and FCanCreate marks it as creatable. ClassInterfaceType.None means no class
    /// interface is generated, so late-bound callers reach members only through the implemented
    /// interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("574F03C3-F8C4-4FCC-83FE-2905080A3E32"),
     TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJMSObjectMessageClass : IJMSObjectMessage, CJMSObjectMessage
    {
        /// <summary>
        /// equals returns a plain int, not a bool, because no bool marshaling is declared. Every
        /// class in the document gives equals, clone and toString the DispIds 0x65–0x67. Each
        /// DispId must match the id the COM server uses for dispatch calls, or late-bound calls
        /// reach the wrong member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        public virtual extern void acknowledge();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        public virtual extern void clearBody();
        /// <summary>
        /// The header accessors come in pairs on consecutive ids, with the getter on the odd id and
        /// the setter on the next: getJMSDestination is 0xcb and setJMSDestination is 0xcc. The
        /// same pattern runs through the property accessors up to 0xf2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSDestination();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        public virtual extern void setJMSDestination([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        /// <summary>
        /// The enum crosses the boundary as its underlying integer, so any integer value the COM
        /// side returns is accepted without range checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)]
        public virtual extern JMSDeliveryMode getJMSDeliveryMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        public virtual extern void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSMessageID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)]
        public virtual extern void setJMSMessageID([In, MarshalAs(UnmanagedType.BStr)] string messageID);
        /// <summary>
        /// The timestamp is declared as a 32-bit int, so the managed side can only see values from
        /// −2,147,483,648 to 2,147,483,647. Expiration and priority below are declared the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)]
        public virtual extern int getJMSTimestamp();
        /// <summary>
        /// 210 is decimal and equals 0xd2, so it continues the hex run between 0xd1 and 0xd3.
        /// Likewise 220 is 0xdc, 230 is 0xe6 and 240 is 0xf0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        public virtual extern void setJMSTimestamp([In] int timestamp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)]
        public virtual extern int getJMSExpiration();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd4)]
        public virtual extern void setJMSExpiration([In] int expiration);
        /// <summary>
        /// The redelivered flag is read and written as an int, like equals, so callers must
        /// interpret the number themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)]
        public virtual extern int getJMSRedelivered();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)]
        public virtual extern void setJMSRedelivered([In] int redelivered);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd7)]
        public virtual extern int getJMSPriority();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd8)]
        public virtual extern void setJMSPriority([In] int priority);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd9)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSReplyTo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xda)]
        public virtual extern void setJMSReplyTo([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdb)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSCorrelationID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(220)]
        public virtual extern void setJMSCorrelationID([In, MarshalAs(UnmanagedType.BStr)] string correlationID);
        /// <summary>
        /// MarshalAs Struct on an object marshals it as a COM VARIANT. The managed result is
        /// whatever type the runtime makes from that VARIANT, so the caller must check it and cast
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdd)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getJMSCorrelationIDAsBytes();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xde)]
        public virtual extern void setJMSCorrelationIDAsBytes([In, MarshalAs(UnmanagedType.Struct)] object correlationID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdf)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe0)]
        public virtual extern void setJMSType([In, MarshalAs(UnmanagedType.BStr)] string JMSType);
        /// <summary>
        /// Every property accessor takes a BSTR property name. The value is converted according to
        /// the declared type of each getter and setter pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe1)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe2)]
        public virtual extern void setStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.BStr)] string property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe3)]
        public virtual extern int getIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe4)]
        public virtual extern void setIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        /// <summary>
        /// The boolean accessors use int in both directions, so no true/false conversion happens in
        /// the wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe5)]
        public virtual extern int getBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(230)]
        public virtual extern void setBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe7)]
        public virtual extern double getDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe8)]
        public virtual extern void setDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe9)]
        public virtual extern float getFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xea)]
        public virtual extern void setFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);
        /// <summary>
        /// The byte accessors pass a VARIANT object rather than a byte, so the managed caller
        /// decides what type to supply and must unwrap the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeb)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xec)]
        public virtual extern void setByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        /// <summary>
        /// The long accessors are declared with int, so they carry 32-bit values, the same width as
        /// getIntProperty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xed)]
        public virtual extern int getLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xee)]
        public virtual extern void setLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xef)]
        public virtual extern short getShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(240)]
        public virtual extern void setShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);
        /// <summary>
        /// The object accessors accept any value the runtime can turn into a VARIANT. A value it
        /// cannot marshal fails inside the call rather than at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf1)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf2)]
        public virtual extern void setObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf3)]
        public virtual extern void clearProperties();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf4)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getPropertyNames();
        /// <summary>
        /// propertyExists reports its answer as an int, matching the other flag-like results in
        /// this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf5)]
        public virtual extern int propertyExists([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf6)]
        public virtual extern int getBodySize();
        /// <summary>
        /// The object payload accessors at 0x12d–0x12e sit above the header and property range. The
        /// payload crosses as a VARIANT, so only values the runtime can convert to and from a
        /// VARIANT can be set or read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getObject();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        public virtual extern void setObject([In, MarshalAs(UnmanagedType.Struct)] object param);
    }
}
