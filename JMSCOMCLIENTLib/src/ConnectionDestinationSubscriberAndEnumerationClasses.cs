/*
 * Exposes five COM coclasses of a JMS client library to .NET: a connection, its metadata, a
 * destination, a durable subscriber and an enumeration. Each class is marked ComImport with a
 * fixed CLSID, so creating one asks COM for that coclass, and every extern InternalCall method is
 * forwarded by the runtime to the matching COM member rather than run as managed code.
 * ClassInterfaceType.None suppresses a class interface, so members are reached through the
 * implemented interfaces, and DispId values tie each member to its late-bound dispatch slot. The
 * objects link by returning one another: a connection hands out its metadata, the metadata hands
 * out an enumeration, and a durable subscriber returns its topic and messages. The connection and
 * the subscriber also raise COM events, reached through add_ and remove_ accessor methods.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names IJMSExceptionListener as the outgoing event interface. Its string
    /// is a null-separated list ended by a double null, so any edit must keep that terminator.
    /// Together with IJMSExceptionListener_Event, this is what lets managed code subscribe to
    /// onException.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("65638450-4282-41B2-AAE6-7D591A646AA2"), ComSourceInterfaces("JMSCOMCLIENTLib.IJMSExceptionListener\0\0")]
    public class CJMSConnectionClass : CJMSConnection, IJMSExceptionListener_Event, IJMSConnection
    {
        /// <summary>
        /// The DispIds 0x65, 0x66 and 0x67 for equals, clone and toString recur unchanged in every
        /// class in this namespace, so these three members share dispatch slots across the whole
        /// family. Renumbering one in a single class would break that match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getBrokerURL();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getClientID();
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSConnectionMetaData getMetaData();
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void close();
        [DispId(0xd3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void resetExceptionListener();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4)]
        public virtual extern void setPingInterval([In] int interval);
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setClientID([In, MarshalAs(UnmanagedType.BStr)] string param);
        /// <summary>
        /// The listener crosses as a raw IUnknown, so any COM object can be passed and the COM side
        /// decides what it accepts.
        /// </summary>
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setExceptionListener([MarshalAs(UnmanagedType.IUnknown), In] object pIUnknown);
        /// <summary>
        /// This DispId is written in decimal: 210 equals 0xd2, which fills the slot between
        /// setExceptionListener (0xd1) and resetExceptionListener (0xd3). Unlike
        /// setExceptionListener, it takes no argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        public virtual extern void setExceptionListener2();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void start();
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void stop();
        /// <summary>
        /// Adding a handler hooks it to the COM object's IJMSExceptionListener connection point. To
        /// undo it, remove_onException must be given the same delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_onException(IJMSExceptionListener_onExceptionEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_onException(IJMSExceptionListener_onExceptionEventHandler handler);
    }

    /// <summary>
    /// This class names no event source, so unlike the connection class it implements only its data
    /// interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DE23B9F1-7263-40BD-8F8A-7E7F5B2C1B36")]
    public class CJMSConnectionMetaDataClass : CJMSConnectionMetaData, IJMSConnectionMetaData
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        /// <summary>
        /// Versions come back as separate major and minor ints for both JMS and the provider,
        /// alongside the string forms from getJMSVersion and getProviderVersion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        public virtual extern int getJMSMajorVersion();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        public virtual extern int getJMSMinorVersion();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        public virtual extern int getProviderMajorVersion();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        public virtual extern int getProviderMinorVersion();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getProviderVersion();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        /// <summary>
        /// The returned enumeration is walked with hasMoreElements together with nextElement or
        /// nextObject.
        /// </summary>
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getJMSXPropertyNames();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSVersion();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSProviderName();
    }

    /// <summary>
    /// Exposes only the equals, clone and toString members that every class here shares.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("FFF6A23E-0E7E-4BA9-AF6D-40E35DAB9CD9"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJMSDestinationClass : CJMSDestination, IJMSDestination
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
    }

    /// <summary>
    /// ComSourceInterfaces names IJMSMessageListener, ended by the same double null, which makes
    /// onMessage available through IJMSMessageListener_Event.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("JMSCOMCLIENTLib.IJMSMessageListener\0\0"), Guid("E8FE5CD8-38CB-4DEB-BA64-FAFD95329258")]
    public class CJMSDurableSubscriberClass : CJMSDurableSubscriber, IJMSMessageListener_Event, IJMSDurableSubscriber
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void close();
        /// <summary>
        /// As with the connection's exception listener, the listener crosses as a raw IUnknown.
        /// setMessageListener2 is the argument-free variant.
        /// </summary>
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setMessageListener([MarshalAs(UnmanagedType.IUnknown), In] object pMessageListener);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        public virtual extern void setMessageListener2();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void resetMessageListener();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getMessageSelector();
        /// <summary>
        /// There are three ways to take a message: receive, receive2 with a timeout, and
        /// receiveNoWait. Each has its own name and DispId because a dispatch interface cannot
        /// overload one name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receive();
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receive2([In] int timeout);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receiveNoWait();
        /// <summary>
        /// DispIds 0x12d and 0x12e (301 and 302) sit apart from the 0xc9 to 0xd0 range (201 to 208)
        /// used by the other subscriber members.
        /// </summary>
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSTopic getTopic();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getNoLocal();
        /// <summary>
        /// Adding a handler hooks it to the IJMSMessageListener connection point. remove_onMessage
        /// needs the same delegate to detach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_onMessage(IJMSMessageListener_onMessageEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_onMessage(IJMSMessageListener_onMessageEventHandler handler);
    }

    /// <summary>
    /// The base list names IJMSEnumeration before CJMSEnumeration, the reverse of the other
    /// classes. The order does not change which members are implemented.
    /// </summary>
    [ComImport, Guid("E4671093-C7E5-4E57-9D6C-9C2D502B0F27"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CJMSEnumerationClass : IJMSEnumeration, CJMSEnumeration
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        /// <summary>
        /// The answer comes through an int rather than a bool, so loop code reads the COM value
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        public virtual extern int hasMoreElements();
        /// <summary>
        /// UnmanagedType.Struct marshals the returned VARIANT into a boxed managed object, so the
        /// caller must inspect or cast its type. nextObject instead returns the item typed as a
        /// CJMSObject interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object nextElement();
        /// <summary>
        /// Like the other flags here, this reports through an int rather than a bool.
        /// </summary>
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int containsObjects();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject nextObject();
    }
}
