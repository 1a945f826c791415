/*
 * Declares the COM-imported interface through which .NET code drives a topic connection. It covers
 * start, stop and close, client id and metadata access, exception-listener control, a ping
 * interval, the broker URL, and creation of topic sessions. The shared object members sit at 0x65
 * to 0x67, connection members start at 0xc9, and session creation sits alone at 0x12d.
 */
namespace JMSCOMCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E9C84791-034F-44CC-8A4F-45F8ACA83809"), TypeLibType(0x1040)]
    public interface IJMSTopicConnection : IJMSConnection
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string toString();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        void start();
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)]
        void stop();
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall)]
        void close();
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getClientID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        void setClientID([In, MarshalAs(UnmanagedType.BStr)] string param);
        /// <summary>
        /// Dispatch ids jump from 0xcd to 0xd0 here. Late-bound calls look members up by these ids,
        /// so they stay exactly as declared.
        /// </summary>
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSConnectionMetaData getMetaData();
        /// <summary>
        /// The listener is passed as a raw IUnknown pointer, so any COM object can be handed over.
        /// The two parameterless members that follow take no listener argument.
        /// </summary>
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall)]
        void setExceptionListener([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknown);
        [DispId(0xd2), MethodImpl(MethodImplOptions.InternalCall)]
        void setExceptionListener2();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        void resetExceptionListener();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4)]
        void setPingInterval([In] int interval);
        [DispId(0xd5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getBrokerURL();
        /// <summary>
        /// Both arguments are plain ints: the transacted choice is not marshaled as a bool, and the
        /// acknowledge mode is a number rather than an enum. The session comes back as an interface
        /// pointer.
        /// </summary>
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSTopicSession createTopicSession([In] int transactedVar, [In] int acknowledgeMode);
    }
}
