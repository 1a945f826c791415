/*
 * Wraps four COM classes of a JMS-style messaging client so .NET code can create and call them as
 * ordinary objects. Each class pairs a CLSID from its Guid attribute with the interfaces it
 * implements. Every method is extern with InternalCall, so the runtime forwards each call through
 * COM to the registered component instead of running a managed body. Data crosses the boundary
 * through marshaling attributes: strings as BSTR, objects as interface pointers, and loosely typed
 * values as VARIANT. All four classes repeat the same three members at dispatch IDs 101 to 103,
 * and the other three classes number their own members from 201 up.
 */
namespace JMSCOMCLIENTLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Message wrapper. Creating it with new asks COM for an instance of the class whose CLSID is
    /// in the Guid attribute. The result is a runtime-callable wrapper whose members reach the
    /// component through the CJMSMessage and IJMSMessage interfaces. With ClassInterface set to
    /// None, no class interface is exposed, so callers go through those interfaces.
    /// </summary>
    [ComImport()]
    [Guid("86639EF7-BFC8-4310-80DF-57A9DAEB549D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CJMSMessageClass : CJMSMessage, IJMSMessage {
        
        /// <summary>
        /// Equality is decided inside the component, and the result comes back as int rather than
        /// bool, so callers must convert it themselves. The other object is marshaled as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern int equals([In(), MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        /// <summary>
        /// The copy is returned typed as the base CJMSObject interface. Casting it to a message
        /// interface makes the runtime call QueryInterface, and the cast throws
        /// InvalidCastException if the returned object does not support that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        /// <summary>
        /// Lower-case name keeps the member name of the COM interface. It is a separate method from
        /// Object.ToString, not an override of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// acknowledge and clearBody take and return nothing, and no method here uses PreserveSig.
        /// A failure HRESULT from the component therefore surfaces as a managed exception thrown
        /// from the call, not as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern void acknowledge();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern void clearBody();
        
        /// <summary>
        /// The destination crosses as an interface pointer and is wrapped on return as a
        /// CJMSDestination. A null pointer from the component arrives as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSDestination();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void setJMSDestination([In(), MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        
        /// <summary>
        /// Delivery mode travels as the JMSDeliveryMode enum, which is marshaled by its integer
        /// value. Its members must keep the numbers the component expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern JMSDeliveryMode getJMSDeliveryMode();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern void setJMSDeliveryMode(JMSDeliveryMode pDelMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSMessageID();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void setJMSMessageID([In(), MarshalAs(UnmanagedType.BStr)] string messageID);
        
        /// <summary>
        /// Timestamp, expiration and priority are declared as 32-bit int in both directions, so
        /// values passed to the setters must fit in the range -2147483648 to 2147483647.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(209)]
        public virtual extern int getJMSTimestamp();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern void setJMSTimestamp(int timestamp);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern int getJMSExpiration();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(212)]
        public virtual extern void setJMSExpiration(int expiration);
        
        /// <summary>
        /// The redelivered flag is an int rather than a bool, like the other boolean-valued members
        /// of these classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(213)]
        public virtual extern int getJMSRedelivered();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(214)]
        public virtual extern void setJMSRedelivered(int redelivered);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(215)]
        public virtual extern int getJMSPriority();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(216)]
        public virtual extern void setJMSPriority(int priority);
        
        /// <summary>
        /// Reply-to uses the same CJMSDestination interface-pointer marshaling as getJMSDestination
        /// at dispatch ID 203.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(217)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSDestination getJMSReplyTo();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(218)]
        public virtual extern void setJMSReplyTo([In(), MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(219)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSCorrelationID();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(220)]
        public virtual extern void setJMSCorrelationID([In(), MarshalAs(UnmanagedType.BStr)] string correlationID);
        
        /// <summary>
        /// The correlation ID in byte form comes back as a VARIANT unpacked into object, and
        /// callers cast it to whatever runtime type the component put in it. The setter at dispatch
        /// ID 222 takes the same VARIANT form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(221)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getJMSCorrelationIDAsBytes();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(222)]
        public virtual extern void setJMSCorrelationIDAsBytes([In(), MarshalAs(UnmanagedType.Struct)] object correlationID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(223)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getJMSType();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(224)]
        public virtual extern void setJMSType([In(), MarshalAs(UnmanagedType.BStr)] string JMSType);
        
        /// <summary>
        /// Property names go in as BSTR for every typed getter and setter from here to
        /// setObjectProperty. Each pair shares a name and differs only in the value type. Their
        /// dispatch IDs step by two, with the getter on the odd number: 225 and 226 here, up to 241
        /// and 242 for objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(225)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getStringProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(226)]
        public virtual extern void setStringProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, [In(), MarshalAs(UnmanagedType.BStr)] string property);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(227)]
        public virtual extern int getIntProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(228)]
        public virtual extern void setIntProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, int property);
        
        /// <summary>
        /// Boolean properties are read and written as int, matching the int-typed boolean flags
        /// elsewhere in these classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(229)]
        public virtual extern int getBooleanProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(230)]
        public virtual extern void setBooleanProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, int property);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(231)]
        public virtual extern double getDoubleProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(232)]
        public virtual extern void setDoubleProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, double property);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(233)]
        public virtual extern float getFloatProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(234)]
        public virtual extern void setFloatProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, float property);
        
        /// <summary>
        /// Byte properties travel as VARIANT rather than as a .NET byte. The getter returns an
        /// object the caller must unbox, and the setter accepts any object the runtime can marshal
        /// into a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(235)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getByteProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(236)]
        public virtual extern void setByteProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, [In(), MarshalAs(UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Long properties are declared as int, the same 32-bit type that getIntProperty uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(237)]
        public virtual extern int getLongProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(238)]
        public virtual extern void setLongProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, int property);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(239)]
        public virtual extern short getShortProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(240)]
        public virtual extern void setShortProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, short property);
        
        /// <summary>
        /// Object properties use VARIANT in both directions, making them the loosest of the typed
        /// accessors. The runtime chooses the VARIANT type from the runtime type of the managed
        /// value passed to the setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(241)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object getObjectProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(242)]
        public virtual extern void setObjectProperty([In(), MarshalAs(UnmanagedType.BStr)] string propName, [In(), MarshalAs(UnmanagedType.Struct)] object property);
        
        /// <summary>
        /// Properties and body are cleared by two separate calls, this one and clearBody at
        /// dispatch ID 202.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(243)]
        public virtual extern void clearProperties();
        
        /// <summary>
        /// Property names come back as a CJMSEnumeration interface rather than a .NET collection,
        /// so callers walk them through that interface's own members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(244)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getPropertyNames();
        
        /// <summary>
        /// Existence is reported as int, so a caller testing before getStringProperty or the other
        /// getters must convert it to a bool first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(245)]
        public virtual extern int propertyExists([In(), MarshalAs(UnmanagedType.BStr)] string propName);
        
        /// <summary>
        /// Body size is returned as a 32-bit int, measured in whatever unit the component uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(246)]
        public virtual extern int getBodySize();
    }

    /// <summary>
    /// Consumer wrapper. Besides CJMSMessageConsumer and IJMSMessageConsumer, it declares
    /// IJMSMessageListener as a COM source interface, which the runtime uses to connect .NET event
    /// handlers to the component's outgoing onMessage calls. The attribute string lists interface
    /// names and ends in two null characters, as ComSourceInterfaces expects.
    /// </summary>
    [ComImport()]
    [Guid("36B378EF-1084-4BC5-A790-C050981A619A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("JMSCOMCLIENTLib.IJMSMessageListener\0\0")]
    public class CJMSMessageConsumerClass : CJMSMessageConsumer, IJMSMessageConsumer, IJMSMessageListener_Event {
        
        /// <summary>
        /// These are the same three base members at dispatch IDs 101 to 103 as on the message
        /// class. Each class declares them separately for its own interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern int equals([In(), MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        
        /// <summary>
        /// close takes and returns nothing. No managed state here records whether it was called, so
        /// any later call still goes to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern void close();
        
        /// <summary>
        /// The listener is marshaled as a raw IUnknown pointer, so any COM-visible object can be
        /// passed and its type is not checked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern void setMessageListener([In(), MarshalAs(UnmanagedType.IUnknown)] object pMessageListener);
        
        /// <summary>
        /// setMessageListener2 and resetMessageListener take no arguments, so they act only on
        /// state held inside the component. They are separate from subscribing through
        /// add_onMessage below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern void setMessageListener2();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void resetMessageListener();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getMessageSelector();
        
        /// <summary>
        /// Three receive calls share dispatch IDs 206 to 208 and the same return type. receive and
        /// receiveNoWait take no argument, and receive2 adds an int timeout; any waiting happens
        /// inside the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receive();
        
        /// <summary>
        /// The timeout is a 32-bit int whose unit is set by the component. A null interface pointer
        /// returned when no message is available comes through as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receive2(int timeout);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSMessage receiveNoWait();
        
        /// <summary>
        /// Event accessor for onMessage, which C# code normally reaches by adding a handler with +=
        /// on the event declared by IJMSMessageListener_Event. The runtime then connects to the
        /// component's IJMSMessageListener source interface so that the component's callbacks
        /// invoke the handler. It has no DispId because it is not part of the dispatch interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_onMessage(IJMSMessageListener_onMessageEventHandler handler);
        
        /// <summary>
        /// Removing a handler with -= goes through this accessor. The delegate passed must equal
        /// one that was added, or the runtime finds nothing to remove.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_onMessage(IJMSMessageListener_onMessageEventHandler handler);
    }

    /// <summary>
    /// Producer wrapper, created through its own CLSID like the other classes. Its members read and
    /// write the settings applied when sending.
    /// </summary>
    [ComImport()]
    [Guid("B72236F1-2AFC-4B23-95B5-52A8B7D8597D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CJMSMessageProducerClass : CJMSMessageProducer, IJMSMessageProducer {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern int equals([In(), MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern void close();
        
        /// <summary>
        /// The disable-message-ID and disable-timestamp flags are int-typed in both getter and
        /// setter, as the parameter name disableBOOL reflects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern int getDisableMessageID();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern void setDisableMessageID(int disableBOOL);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern int getDisableMessageTimestamp();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern void setDisableMessageTimestamp(int disableBOOL);
        
        /// <summary>
        /// Delivery mode is set with the JMSDeliveryMode enum, the same type the message's
        /// setJMSDeliveryMode uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern void setDeliveryMode(JMSDeliveryMode mode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern int getPriority();
        
        /// <summary>
        /// Priority is a plain int with no range check on the managed side; any limit is left to
        /// the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void setPriority(int priority);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(209)]
        public virtual extern int getTimeToLive();
        
        /// <summary>
        /// Time to live is a 32-bit int, like the message expiration, so the largest value that can
        /// be passed is 2147483647.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern void setTimeToLive(int timeToLive);
    }

    /// <summary>
    /// Base object wrapper, exposing only the three members every class here shares at dispatch IDs
    /// 101 to 103. clone on any of the classes returns the CJMSObject interface that this class
    /// implements.
    /// </summary>
    [Guid("BDA6567C-63EF-4066-B69E-243C07A8E970")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CJMSObjectClass : CJMSObject, IJMSObject {
        
        /// <summary>
        /// Comparison with another object is done inside the component. The int result is not a
        /// bool, so it cannot be used directly as a C# if condition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern int equals([In(), MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
    }
}
