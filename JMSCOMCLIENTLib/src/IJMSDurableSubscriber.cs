/*
 * Declares a COM durable subscriber interface. It repeats every message consumer call, from equals
 * through receiveNoWait, and then adds getTopic and getNoLocal. The repeated members keep their
 * consumer DispIds, while the added ones use the 300 range.
 */
using System;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
    [Guid("A5E02826-98FE-4537-9D6B-44D526C400BB")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IJMSDurableSubscriber : IJMSMessageConsumer
    {
        /// <summary>
        /// The new modifier hides the same members inherited from IJMSMessageConsumer, and
        /// redeclaring them here puts them in this interface's vtable ahead of getTopic and
        /// getNoLocal.
        /// </summary>
        [DispId(101)]
        new int equals([MarshalAs(UnmanagedType.Interface), In] CJMSObject obj);
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CJMSObject clone();
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string toString();
        [DispId(201)]
        new void close();
        [DispId(202)]
        new void setMessageListener([MarshalAs(UnmanagedType.IUnknown), In] object pMessageListener);
        [DispId(203)]
        new void setMessageListener2();
        [DispId(204)]
        new void resetMessageListener();
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string getMessageSelector();
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CJMSMessage receive();
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CJMSMessage receive2([In] int timeout);
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CJMSMessage receiveNoWait();
        /// <summary>
        /// The topic is returned as a CJMSTopic interface rather than a plain destination.
        /// </summary>
        [DispId(301)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJMSTopic getTopic();
        [DispId(302)]
        int getNoLocal();
    }
}
