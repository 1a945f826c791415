/*
 * Declares a COM destination interface that adds no members beyond equals, clone and toString at
 * DispIds 101 to 103; its GUID is what tells it apart.
 */
using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    [Guid("05B45050-90EE-4006-A3A7-94664706FA9D")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IJMSDestination : IJMSObject
    {
        [DispId(101)]
        int equals([MarshalAs(UnmanagedType.Interface), In] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
    }
}
