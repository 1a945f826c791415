/*
 * Declares the managed binding of a COM connection interface: methods to start, stop and close it,
 * read or set its client ID, fetch its metadata, set or reset an exception listener, set a ping
 * interval and read the broker URL. Each call is bound by vtable slot in declaration order and by
 * DispId, so members must not be reordered or renumbered.
 */
using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// TypeLibType 4160 is FDispatchable plus FDual, so the interface can be reached both through
    /// its vtable and through IDispatch.
    /// </summary>
    [Guid("3A85B68C-CECB-4732-B61C-E487C2BECF0A")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IJMSConnection : IJMSObject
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
        void start();
        [DispId(202)]
        void stop();
        [DispId(203)]
        void close();
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getClientID();
        [DispId(205)]
        void setClientID([MarshalAs(UnmanagedType.BStr), In] string param);
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSConnectionMetaData getMetaData();
        /// <summary>
        /// The listener is passed as a bare IUnknown pointer, so this declaration sets no interface
        /// type on the object handed over.
        /// </summary>
        [DispId(209)]
        void setExceptionListener([MarshalAs(UnmanagedType.IUnknown), In] object pIUnknown);
        [DispId(210)]
        void setExceptionListener2();
        [DispId(211)]
        void resetExceptionListener();
        [DispId(212)]
        void setPingInterval([In] int interval);
        [DispId(213)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getBrokerURL();
    }
}
