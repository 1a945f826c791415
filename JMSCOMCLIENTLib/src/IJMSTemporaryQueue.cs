/*
 * Declares the managed COM interop view of a temporary queue, whose calls the runtime forwards to
 * the COM object. It restates the object and queue-name members of its bases so that their vtable
 * slots stay in order, then adds deleteQueue.
 */
namespace JMSCOMCLIENTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("331034AF-80B4-42E5-95DF-372F0E09CA76")]
    [ComImport]
    [TypeLibType((short) 4160)]
    public interface IJMSTemporaryQueue : IJMSQueue
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x65)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x66)]
        CJMSObject clone();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x67)]
        string toString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getQueueName();
        /// <summary>
        /// deleteQueue follows the base members at DispId 0x191, the number late-bound callers use
        /// to reach it.
        /// </summary>
        [DispId(0x191)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void deleteQueue();
    }
}
