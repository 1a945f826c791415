/*
 * Declares the COM-imported interface for a topic destination: the shared equals, clone and
 * toString members at 0x65 to 0x67, then one accessor at 0xc9 that returns the topic name as a
 * BSTR.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are declared in slot order on this interface itself, so their sequence must not
    /// change.
    /// </summary>
    [ComImport, Guid("BA408552-F6E9-48A8-AB88-D8CB39A6BC71"), TypeLibType(0x1040)]
    public interface IJMSTopic : IJMSDestination
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getTopicName();
    }
}
