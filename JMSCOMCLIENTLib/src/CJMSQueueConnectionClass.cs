/*
 * Wraps a COM queue connection with lifecycle calls, client id, metadata and broker URL accessors,
 * exception-listener setup, and createQueueSession, which returns a further COM wrapper for a
 * session. The class also names IJMSExceptionListener as its COM event source, so handlers passed
 * to add_onException are hooked by the runtime to that interface's onException calls from the COM
 * object. Like the other classes, every member is an extern stub forwarded by the runtime, and no
 * managed state is kept.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// ComSourceInterfaces takes interface names separated by null characters and ended by a double
    /// null. The runtime uses it to tie the add_onException and remove_onException accessors to the
    /// COM source interface.
    /// </summary>
    [ComImport, Guid("87FD42DD-CB00-4846-8F16-2361FC8FB9E0"),
     TypeLibType(TypeLibTypeFlags.FCanCreate),
     ClassInterface(ClassInterfaceType.None),
     ComSourceInterfaces("JMSCOMCLIENTLib.IJMSExceptionListener\0\0")]
    public class CJMSQueueConnectionClass : IJMSQueueConnection, CJMSQueueConnection, IJMSExceptionListener_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        public virtual extern void start();
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void stop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        public virtual extern void close();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getClientID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)]
        public virtual extern void setClientID([In, MarshalAs(UnmanagedType.BStr)] string param);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSConnectionMetaData getMetaData();

        /// <summary>
        /// The listener is passed as a raw IUnknown object, so any object compiles here and the COM
        /// side decides whether it is usable. setExceptionListener2 and resetExceptionListener take
        /// no arguments.
        /// </summary>
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setExceptionListener([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);
        [DispId(210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setExceptionListener2();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)]
        public virtual extern void resetExceptionListener();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd4)]
        public virtual extern void setPingInterval([In] int interval);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getBrokerURL();

        /// <summary>
        /// Both arguments are plain ints, so the compiler does not check the transactedVar and
        /// acknowledgeMode values. Id 0x12d lies above the connection range, matching the payload
        /// pair in the message class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSQueueSession createQueueSession([In] int transactedVar, [In] int acknowledgeMode);
        /// <summary>
        /// These two accessors carry no DispId. They implement IJMSExceptionListener_Event, and the
        /// runtime services them by subscribing to and unsubscribing from the COM connection point
        /// for the source interface named on the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void add_onException(IJMSExceptionListener_onExceptionEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void remove_onException(IJMSExceptionListener_onExceptionEventHandler handler);
    }
}
