/*
 * Declares a COM-imported class with no managed bodies. The runtime forwards each extern call to
 * the COM object created for the class GUID: DispIds 101–103 handle comparison, cloning and text,
 * 201 returns the queue name as a BSTR, and 401 deletes the queue.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("01875514-D24E-4DB0-A1EB-380A0A2146E8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class CJMSTemporaryQueueClass : IJMSTemporaryQueue, CJMSTemporaryQueue
    {
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int equals([In] [MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CJMSObject clone();

        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string toString();

        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getQueueName();

        /// <summary>
        /// deleteQueue has its own DispId range (4xx), separate from the shared 1xx object members
        /// and the 2xx name accessor.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void deleteQueue();
    }
}
