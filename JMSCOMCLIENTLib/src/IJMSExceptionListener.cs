using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// Flag 4096 (FDispatchable, no FDual) marks a dispatch-only event interface, so calls reach
    /// onException through IDispatch by its DispId.
    /// </summary>
    [Guid("A0C2D943-20AC-4718-922A-0A4A4C74AA5E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(4096)]
    [ComImport]
    public interface IJMSExceptionListener
    {
        [DispId(0x65)]
        void onException([MarshalAs(UnmanagedType.Interface), In] CJMSThrowable pException);
    }
    /// <summary>
    /// Delegate used by the event wiring; hidden from COM so it is not exported.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJMSExceptionListener_onExceptionEventHandler([MarshalAs(UnmanagedType.Interface), In] CJMSThrowable pException);
}
