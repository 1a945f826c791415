/*
 * Declares managed views of two COM interfaces, a session and a queue session, so .NET code can
 * call native objects through runtime-callable wrappers. The queue session interface extends the
 * session one and repeats every inherited member with `new`, in the same order and with the same
 * dispatch IDs, before adding its own 300-series members. It does this because a COM vtable is
 * laid out from declaration order, base members included, and .NET interface inheritance does not
 * supply those slots.
 */
using System;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// ComImport with this Guid means instances are obtained by casting a COM object, which makes
    /// the runtime query for exactly this interface ID; a GUID that differs from the type library's
    /// makes the cast fail.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("E1F2A9F2-52AA-459C-88E5-DDD9C67AF0E9")]
    public interface IJMSSession : IJMSObject
    {
        /// <summary>
        /// The three IJMSObject members are redeclared first so they fill the first vtable slots;
        /// DispIds 101 to 103 match the base so late-bound callers reach the same members.
        /// </summary>
        [DispId(101)]
        new int equals([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);

        [DispId(102)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSObject clone();

        [DispId(103)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string toString();

        /// <summary>
        /// Session members take vtable slots after the three inherited ones in declaration order,
        /// so inserting or reordering any member shifts every later slot and early-bound calls land
        /// on the wrong method.
        /// </summary>
        [DispId(201)]
        void run();

        [DispId(202)]
        void commit();

        [DispId(203)]
        void close();

        [DispId(204)]
        void rollback();

        [DispId(205)]
        void recover();

        [DispId(206)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSMessage createMessage();

        [DispId(207)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSBytesMessage createBytesMessage();

        [DispId(208)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSObjectMessage createObjectMessage();

        /// <summary>
        /// UnmanagedType.Struct sends the managed object as a VARIANT, so any value that converts
        /// to a VARIANT can be passed here.
        /// </summary>
        [DispId(209)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSObjectMessage createObjectMessage2([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inputObject);

        [DispId(210)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSStreamMessage createStreamMessage();

        [DispId(211)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSTextMessage createTextMessage();

        /// <summary>
        /// COM has no overloading, so the variant that takes text gets the 2 suffix and its own
        /// DispId; the string travels as a BSTR, with a null string passed as a null BSTR.
        /// </summary>
        [DispId(212)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSTextMessage createTextMessage2([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inputText);

        [DispId(213)]
        int getTransacted();

        /// <summary>
        /// The listener is marshalled as a plain IUnknown pointer, so the managed compiler checks
        /// no type; any COM-visible object is accepted at this boundary.
        /// </summary>
        [DispId(215)]
        void setMessageListener([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pListener);

        [DispId(216)]
        void setMessageListener2();

        [DispId(217)]
        void resetMessageListener();

        [DispId(218)]
        int getTxnBatchSize();

        /// <summary>
        /// Marked In only, so the batch size is copied to the callee and nothing is copied back.
        /// </summary>
        [DispId(219)]
        void setTxnBatchSize([In] int transactionBatchBufferSize);
    }

    /// <summary>
    /// Derived interface with its own GUID; a wrapper cast to it can use both the session members
    /// and the queue members below.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("2AD85D65-7457-4029-BF7B-D96661F20C85")]
    public interface IJMSQueueSession : IJMSSession
    {
        /// <summary>
        /// Every member of IJMSSession and IJMSObject is repeated here with new, in the same order
        /// and with the same DispIds, so that this interface's vtable begins exactly like its
        /// base's.
        /// </summary>
        [DispId(101)]
        new int equals([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSObject obj);

        [DispId(102)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSObject clone();

        [DispId(103)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string toString();

        [DispId(201)]
        new void run();

        [DispId(202)]
        new void commit();

        [DispId(203)]
        new void close();

        [DispId(204)]
        new void rollback();

        [DispId(205)]
        new void recover();

        [DispId(206)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSMessage createMessage();

        [DispId(207)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSBytesMessage createBytesMessage();

        [DispId(208)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSObjectMessage createObjectMessage();

        [DispId(209)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSObjectMessage createObjectMessage2([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inputObject);

        [DispId(210)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSStreamMessage createStreamMessage();

        [DispId(211)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSTextMessage createTextMessage();

        [DispId(212)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new CJMSTextMessage createTextMessage2([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inputText);

        [DispId(213)]
        new int getTransacted();

        [DispId(215)]
        new void setMessageListener([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pListener);

        [DispId(216)]
        new void setMessageListener2();

        [DispId(217)]
        new void resetMessageListener();

        [DispId(218)]
        new int getTxnBatchSize();

        [DispId(219)]
        new void setTxnBatchSize([In] int transactionBatchBufferSize);

        /// <summary>
        /// Queue-specific members start at DispId 301 and occupy the vtable slots after all the
        /// inherited ones repeated above.
        /// </summary>
        [DispId(301)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueue createQueue([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string queueName);

        [DispId(302)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueueReceiver createReceiver([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSQueue pQueue);

        /// <summary>
        /// Same as createReceiver plus a Selector string marshalled as a BSTR; the 2 suffix stands
        /// in for an overload.
        /// </summary>
        [DispId(303)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueueReceiver createReceiver2([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSQueue pQueue, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Selector);

        [DispId(304)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueueSender createSender([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSQueue pQueue);

        /// <summary>
        /// Unlike createSender, this variant takes no queue argument.
        /// </summary>
        [DispId(305)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueueSender createSender2();

        [DispId(306)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueueBrowser createBrowser([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSQueue pQueue);

        [DispId(307)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSQueueBrowser createBrowser2([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CJMSQueue pQueue, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Selector);

        [DispId(308)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CJMSTemporaryQueue createTemporaryQueue();

        /// <summary>
        /// The flag is declared as a 32-bit int rather than bool, so callers pass an integer value.
        /// </summary>
        [DispId(309)]
        void setFlowControlDisabled([In] int disabled);
    }
}
