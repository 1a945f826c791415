/*
 * Declares the COM-imported interface for an error object, so .NET code can read its message text
 * through calls the runtime supplies. It repeats equals, clone and toString with the dispatch ids
 * 0x65 to 0x67 that the message and topic interfaces also use.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AF0C872A-1D33-447C-9F27-A4632BC6A5D6"), TypeLibType(0x1040)]
    public interface IJMSThrowable : IJMSObject
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        /// <summary>
        /// Both message getters return BSTRs and occupy 0xc9 and 0xca.
        /// </summary>
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getMessage();
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getLocalizedMessage();
    }
}
