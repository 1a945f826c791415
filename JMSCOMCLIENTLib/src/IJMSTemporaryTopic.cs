/*
 * Declares the managed COM interop view of a temporary topic, whose calls the runtime forwards to
 * the COM object. It restates the object and topic-name members of its bases so that their vtable
 * slots stay in order, then adds deleteTopic.
 */
namespace JMSCOMCLIENTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType((short) 4160)]
    [Guid("1A53D9B0-190D-466F-A6C2-F08FA735B117")]
    public interface IJMSTemporaryTopic : IJMSTopic
    {
        [DispId(0x65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSObject clone();
        [DispId(0x67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string toString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0xc9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getTopicName();
        /// <summary>
        /// deleteTopic follows the base members at DispId 0x191, the number late-bound callers use
        /// to reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x191)]
        void deleteTopic();
    }
}
