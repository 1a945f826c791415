/*
 * Declares the COM dual interface for a topic subscriber. It receives messages either by polling
 * with the receive calls or through a registered listener, and reports its topic, selector and
 * noLocal flag. As in the session interface, inherited members are redeclared in vtable order and
 * must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("08E3393E-0D10-47A4-9827-E043B6F0F2ED")]
    public interface IJMSTopicSubscriber : IJMSMessageConsumer
    {
        [DispId(101)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(102)]
        CJMSObject clone();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(103)]
        string toString();
        [DispId(201)]
        void close();
        [DispId(202)]
        void setMessageListener([In, MarshalAs(UnmanagedType.IUnknown)] object pMessageListener);
        [DispId(203)]
        void setMessageListener2();
        [DispId(204)]
        void resetMessageListener();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(205)]
        string getMessageSelector();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(206)]
        CJMSMessage receive();
        /// <summary>
        /// The timeout is passed through as a raw int; its units and the result when nothing
        /// arrives are decided by the native side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(207)]
        CJMSMessage receive2([In] int timeout);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(208)]
        CJMSMessage receiveNoWait();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(301)]
        CJMSTopic getTopic();
        [DispId(302)]
        int getNoLocal();
    }
}
