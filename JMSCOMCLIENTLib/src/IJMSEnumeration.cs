/*
 * Declares a COM enumeration interface with hasMoreElements and two ways to fetch the next item,
 * either as a VARIANT or as a CJMSObject interface.
 */
using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    [Guid("34BB73EB-2357-41B7-B12E-F08C1C044A9B")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IJMSEnumeration : IJMSObject
    {
        [DispId(101)]
        int equals([MarshalAs(UnmanagedType.Interface), In] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(202)]
        int hasMoreElements();
        /// <summary>
        /// UnmanagedType.Struct marshals the return as a VARIANT, so the caller receives a boxed
        /// value of whatever type the server put in it.
        /// </summary>
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object nextElement();
        [DispId(204)]
        int containsObjects();
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject nextObject();
    }
}
