/*
 * Declares the managed view of a native COM queue receiver. Messages can be pulled with the
 * receive methods, and a listener object can be registered or reset with the listener methods.
 * Every call is forwarded to the native object through InternalCall vtable slots, or by DispId for
 * late-bound callers. The DispIds fall into three ranges: 101 to 103, 201 to 208 and 301 to 305.
 * The declaration order here fixes the vtable slots.
 */
namespace JMSCOMCLIENTLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("9E39AAAE-D95B-4017-A36D-226F39E072A5")]
    [TypeLibType(4160)]
    public interface IJMSQueueReceiver : IJMSMessageConsumer {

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
        /// The listener is passed as a raw IUnknown, so any object the marshaller can expose that
        /// way is accepted at compile time, with no type check in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        void setMessageListener([In] [MarshalAs(UnmanagedType.IUnknown)] object pMessageListener);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        void setMessageListener2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        void resetMessageListener();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getMessageSelector();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSMessage receive();

        /// <summary>
        /// receive2 takes its timeout as a plain int. Each receive variant returns a wrapped
        /// CJMSMessage, which comes back as null if the native side returns a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSMessage receive2([In] int timeout);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSMessage receiveNoWait();

        /// <summary>
        /// The 301 range holds members specific to this receiver. setPrefetchThreshold follows
        /// getPrefetchThreshold, the reverse of the prefetch-count pair, and that order must be
        /// kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSQueue getQueue();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void setPrefetchCount([In] int count);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        int getPrefetchCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        int getPrefetchThreshold();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        void setPrefetchThreshold([In] int threshold);
    }
}
