/*
 * Wraps a COM queue for managed code as an extern-only runtime-callable wrapper with no managed
 * state. Only getQueueName goes beyond the common equals, clone and toString members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate),
     ClassInterface(ClassInterfaceType.None), Guid("9A1712B6-5E21-48C3-B29E-57C7C441BA6E")]
    public class CJMSQueueClass : IJMSQueue, CJMSQueue
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();
        /// <summary>
        /// getQueueName takes id 0xc9, the first id after the shared 0x65–0x67 trio. Its BSTR
        /// result is converted to a managed string.
        /// </summary>
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getQueueName();
    }
}
