using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// Flag 4096 marks an event interface, so no DispIds are declared.
    /// </summary>
    [Guid("A0C2D943-20AC-4718-922A-0A4A4C74AA5E")]
    [TypeLibType(4096)]
    [ComImport]
    public interface IJMSExceptionListener
    {
        void onException([MarshalAs(UnmanagedType.Interface), In] CJMSThrowable pException);
    }
    /// <summary>
    /// Delegate used by the event wiring; hidden from COM so it is not exported.
    /// </summary>
    [ComVisible(false)]
    public delegate void IJMSExceptionListener_onExceptionEventHandler([MarshalAs(UnmanagedType.Interface), In] CJMSThrowable pException);
}
