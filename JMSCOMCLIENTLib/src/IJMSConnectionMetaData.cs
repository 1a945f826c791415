/*
 * Declares the COM interface that reports JMS and provider version numbers and strings, the
 * provider name, and an enumeration of JMSX property names. Its DispIds follow the connection's
 * scheme: 101 to 103 for the shared object calls and the 200 range for its own.
 */
using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    [Guid("410462D0-3304-46FC-8FCE-4B93CAD3DAAD")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IJMSConnectionMetaData : IJMSObject
    {
        [DispId(101)]
        int equals([MarshalAs(UnmanagedType.Interface), In] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(201)]
        int getJMSMajorVersion();
        [DispId(202)]
        int getJMSMinorVersion();
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSVersion();
        /// <summary>
        /// Strings come back as BSTRs, which the marshaller converts to managed strings and then
        /// frees.
        /// </summary>
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getJMSProviderName();
        [DispId(205)]
        int getProviderMajorVersion();
        [DispId(206)]
        int getProviderMinorVersion();
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getProviderVersion();
        /// <summary>
        /// The names come back as a CJMSEnumeration interface, which is walked with the
        /// enumeration's own calls.
        /// </summary>
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSEnumeration getJMSXPropertyNames();
    }
}
