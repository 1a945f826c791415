/*
 * Declares a COM-imported class whose extern members the runtime forwards to the COM object
 * created for the class GUID. DispIds 101–103 cover comparison, cloning and text, 201 returns the
 * topic name as a BSTR, and 401 deletes the topic.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1661EA20-0EE9-4958-AC8A-2337B5395751")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class CJMSTemporaryTopicClass : IJMSTemporaryTopic, CJMSTemporaryTopic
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
        public virtual extern string getTopicName();

        /// <summary>
        /// deleteTopic uses DispId 401, the same number as deleteQueue in the temporary queue
        /// class, because each coclass has its own dispatch numbering.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void deleteTopic();
    }
}
