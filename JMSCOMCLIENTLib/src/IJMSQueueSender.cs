/*
 * Declares the managed view of a native COM queue sender, which sets message-production options
 * such as priority and time-to-live and sends CJMSMessage objects, optionally naming a CJMSQueue
 * per call. Calls cross to the native object through InternalCall vtable slots. Late-bound callers
 * use the DispIds instead, since TypeLibType 4160 marks the interface as dual and dispatchable.
 */
namespace JMSCOMCLIENTLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM interop view of a queue sender. Slot order must match the native vtable exactly.
    /// </summary>
    [ComImport()]
    [TypeLibType(4160)]
    [Guid("C4A341D0-68D7-403E-8ECF-A73271DE8DFD")]
    public interface IJMSQueueSender : IJMSMessageProducer {

        /// <summary>
        /// The 101 to 103 members are redeclared at the top because a ComImport interface does not
        /// pick up base-interface slots by inheritance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        int equals([In] [MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void close();

        /// <summary>
        /// The disable flags are ints rather than bools, so no bool marshalling happens and the
        /// native side sees the caller's 32-bit value as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        int getDisableMessageID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        void setDisableMessageID([In] int disableBOOL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        int getDisableMessageTimestamp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        void setDisableMessageTimestamp([In] int disableBOOL);

        /// <summary>
        /// setDeliveryMode takes the JMSDeliveryMode enum, while send2 and send4 take mode as a
        /// plain int, so those two calls get no enum typing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        void setDeliveryMode([In] JMSDeliveryMode mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        int getPriority();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        void setPriority([In] int priority);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        int getTimeToLive();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        void setTimeToLive([In] int timeToLive);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSQueue getQueue();

        /// <summary>
        /// send3 and send4 put a CJMSQueue destination ahead of the message. send2 and send4 add
        /// mode, priority and ttl ints after it, so the four variants cover every combination of
        /// those two additions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void send([In] [MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        void send2([In] [MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage, [In] int mode, [In] int priority, [In] int ttl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        void send3([In] [MarshalAs(UnmanagedType.Interface)] CJMSQueue pQueue, [In] [MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        void send4([In] [MarshalAs(UnmanagedType.Interface)] CJMSQueue pQueue, [In] [MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage, [In] int mode, [In] int priority, [In] int ttl);
    }
}
