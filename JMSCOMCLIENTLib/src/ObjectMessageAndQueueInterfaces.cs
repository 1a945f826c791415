/*
 * Declares the COM interop views through which .NET code calls an object message, a queue, a queue
 * browser and a queue connection. Each is a ComImport interface whose TypeLibType 0x1040 sets the
 * dual and dispatchable flags. Calls therefore bind either by vtable slot, which follows
 * declaration order, or through IDispatch by DispId. Each interface restates its bases' methods
 * first because the runtime builds a ComImport vtable only from the interface's own declared
 * members. DispIds are grouped by level: 101–103 for the shared object methods, 201 onward for the
 * next level, and 0x12d (301) onward for the derived type's own members.
 */
namespace JMSCOMCLIENTLib
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// COM interop view of an object message. The member order and the DispId values must match
    /// the type library; changing a number routes a late-bound call to a different method.
    /// </summary>
    [ComImport]
    [Guid("3DA68ECE-54F3-4C63-B716-F371047C9CB7")]
    [TypeLibType((short)0x1040)]
    public interface IJMSObjectMessage : IJMSMessage
    {
        /// <summary>
        /// equals, clone and toString restate the shared base object's members in its slot order.
        /// They stay first in every interface here; moving them would shift every later vtable
        /// slot.
        /// </summary>
        [DispId(101)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        /// <summary>
        /// From here through getBodySize the members repeat the message-level interface in its
        /// order (DispIds 201–246), and the object-specific members come only after them.
        /// </summary>
        [DispId(201)]
        void acknowledge();
        [DispId(202)]
        void clearBody();
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSDestination();
        [DispId(204)]
        void setJMSDestination([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination pDest);
        [DispId(205)]
        JMSDeliveryMode getJMSDeliveryMode();
        [DispId(206)]
        void setJMSDeliveryMode([In] JMSDeliveryMode pDelMode);
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSMessageID();
        [DispId(208)]
        void setJMSMessageID([In, MarshalAs(UnmanagedType.BStr)] string messageID);
        [DispId(209)]
        int getJMSTimestamp();
        [DispId(210)]
        void setJMSTimestamp([In] int timestamp);
        [DispId(211)]
        int getJMSExpiration();
        [DispId(212)]
        void setJMSExpiration([In] int expiration);
        [DispId(213)]
        int getJMSRedelivered();
        [DispId(214)]
        void setJMSRedelivered([In] int redelivered);
        [DispId(215)]
        int getJMSPriority();
        [DispId(216)]
        void setJMSPriority([In] int priority);
        [DispId(217)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSDestination getJMSReplyTo();
        [DispId(218)]
        void setJMSReplyTo([In, MarshalAs(UnmanagedType.Interface)] CJMSDestination destination);
        [DispId(219)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSCorrelationID();
        [DispId(220)]
        void setJMSCorrelationID([In, MarshalAs(UnmanagedType.BStr)] string correlationID);
        /// <summary>
        /// The byte form of the correlation ID travels as a VARIANT (UnmanagedType.Struct), so the
        /// .NET side sees an object whose concrete type is whatever the COM server puts in it.
        /// </summary>
        [DispId(221)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getJMSCorrelationIDAsBytes();
        [DispId(222)]
        void setJMSCorrelationIDAsBytes([In, MarshalAs(UnmanagedType.Struct)] object correlationID);
        [DispId(223)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSType();
        [DispId(224)]
        void setJMSType([In, MarshalAs(UnmanagedType.BStr)] string JMSType);
        [DispId(225)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(226)]
        void setStringProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.BStr)] string property);
        [DispId(227)]
        int getIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(228)]
        void setIntProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        /// <summary>
        /// Boolean-style results and arguments are declared as plain int rather than bool, so no
        /// BOOL or VARIANT_BOOL conversion is applied and callers get the raw integer.
        /// </summary>
        [DispId(229)]
        int getBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(230)]
        void setBooleanProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [DispId(231)]
        double getDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(232)]
        void setDoubleProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] double property);
        [DispId(233)]
        float getFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(234)]
        void setFloatProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] float property);
        /// <summary>
        /// The byte property passes as a VARIANT rather than a byte, as the object property below
        /// does, so values are boxed into object in both directions.
        /// </summary>
        [DispId(235)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(236)]
        void setByteProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [DispId(237)]
        int getLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        /// <summary>
        /// The long property travels as a 32-bit int, matching a COM long, so only values in the
        /// int range fit this signature.
        /// </summary>
        [DispId(238)]
        void setLongProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] int property);
        [DispId(239)]
        short getShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(240)]
        void setShortProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In] short property);
        [DispId(241)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(242)]
        void setObjectProperty([In, MarshalAs(UnmanagedType.BStr)] string propName, [In, MarshalAs(UnmanagedType.Struct)] object property);
        [DispId(243)]
        void clearProperties();
        [DispId(244)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getPropertyNames();
        [DispId(245)]
        int propertyExists([In, MarshalAs(UnmanagedType.BStr)] string propName);
        [DispId(246)]
        int getBodySize();
        /// <summary>
        /// 0x12d is 301, the first DispId at the object-message level. getObject and setObject
        /// exchange the body as a VARIANT, so the value must be something COM can hold in one.
        /// </summary>
        [DispId(0x12d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getObject();
        [DispId(0x12e)]
        void setObject([In, MarshalAs(UnmanagedType.Struct)] object param);
    }

    /// <summary>
    /// After the restated object-level trio, the queue view declares only getQueueName, at DispId
    /// 201.
    /// </summary>
    [ComImport]
    [Guid("6004D8DB-06A7-404E-A985-F91592032CDF")]
    [TypeLibType((short)0x1040)]
    public interface IJMSQueue : IJMSDestination
    {
        [DispId(101)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getQueueName();
    }

    /// <summary>
    /// The queue browser's own members take DispIds 201–204 in declaration order. getEnumeration
    /// returns the same CJMSEnumeration type that getPropertyNames returns on a message.
    /// </summary>
    [ComImport]
    [Guid("5CBDE198-BD24-48BC-9315-8CC5ADED9F5F")]
    [TypeLibType((short)0x1040)]
    public interface IJMSQueueBrowser : IJMSObject
    {
        [DispId(101)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(201)]
        void close();
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSQueue getQueue();
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getMessageSelector();
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getEnumeration();
    }

    /// <summary>
    /// The connection-level members (201–213) are restated before createQueueSession, which sits at
    /// 0x12d (301).
    /// </summary>
    [ComImport]
    [Guid("E2ACC010-8DB7-4F4D-9D83-C39EE9BAC48F")]
    [TypeLibType((short)0x1040)]
    public interface IJMSQueueConnection : IJMSConnection
    {
        [DispId(101)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(201)]
        void start();
        [DispId(202)]
        void stop();
        [DispId(203)]
        void close();
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getClientID();
        [DispId(205)]
        void setClientID([In, MarshalAs(UnmanagedType.BStr)] string param);
        /// <summary>
        /// DispIds jump from 205 to 208, but getMetaData's vtable slot comes from its position
        /// after setClientID. Inserting members for 206 or 207 would therefore move every later
        /// slot.
        /// </summary>
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSConnectionMetaData getMetaData();
        /// <summary>
        /// The listener is marshaled as a bare IUnknown, with no interface check on the .NET side;
        /// what the object must implement is decided by the COM server.
        /// </summary>
        [DispId(209)]
        void setExceptionListener([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);
        [DispId(210)]
        void setExceptionListener2();
        [DispId(211)]
        void resetExceptionListener();
        [DispId(212)]
        void setPingInterval([In] int interval);
        [DispId(213)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getBrokerURL();
        /// <summary>
        /// Both the transacted flag and the acknowledge mode are plain int, and the new session
        /// comes back as an interface pointer.
        /// </summary>
        [DispId(0x12d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSQueueSession createQueueSession([In] int transactedVar, [In] int acknowledgeMode);
    }
}
