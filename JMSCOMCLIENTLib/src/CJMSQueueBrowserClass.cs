/*
 * Wraps a COM queue browser for managed code. Each extern member is forwarded by the runtime to
 * the COM object with the class Guid, and no managed state is kept. Apart from the shared
 * 0x65–0x67 trio, close, getQueue, getMessageSelector and getEnumeration take ids 0xc9–0xcc in
 * sequence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    [ComImport, Guid("F59B5AC6-99E5-4D9F-A47C-AA86F431764D"),
     TypeLibType(TypeLibTypeFlags.FCanCreate),
     ClassInterface(ClassInterfaceType.None)]
    public class CJMSQueueBrowserClass : IJMSQueueBrowser, CJMSQueueBrowser
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        public virtual extern void close();
        /// <summary>
        /// getQueue returns the queue as a separate CJMSQueue wrapper over its own COM interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSQueue getQueue();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getMessageSelector();
        /// <summary>
        /// getEnumeration returns another COM wrapper, CJMSEnumeration, the same type that
        /// getPropertyNames returns for a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSEnumeration getEnumeration();
    }
}
