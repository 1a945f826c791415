/*
 * Declares the COM dual interface through which .NET code drives a topic session in the native
 * client: it creates topics, messages, publishers and subscribers, and controls commit, rollback,
 * recovery and closing. Objects it returns are further COM interface wrappers, so everything the
 * session produces stays on the COM side. Calls go either through the vtable in declaration order
 * or late bound by the DispId numbers, which are grouped by range.
 */
using System;
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    /// <summary>
    /// A ComImport interface does not lay out its base interface's slots, so every inherited member
    /// is redeclared here in vtable order; adding, removing or reordering members shifts the slots
    /// and calls the wrong native method.
    /// </summary>
    [ComImport, Guid("E243AA1D-3567-4E1D-8177-2015C010FFA1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IJMSTopicSession : IJMSSession
    {
        /// <summary>
        /// Truth values cross as int rather than bool, here and in getTransacted and the noLocal
        /// and disabled arguments.
        /// </summary>
        [DispId(101)]
        int equals([In, MarshalAs(UnmanagedType.Interface)] CJMSObject obj);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(102)]
        CJMSObject clone();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(103)]
        string toString();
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
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(206)]
        CJMSMessage createMessage();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(207)]
        CJMSBytesMessage createBytesMessage();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(208)]
        CJMSObjectMessage createObjectMessage();
        /// <summary>
        /// UnmanagedType.Struct marshals the argument as a COM VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(209)]
        CJMSObjectMessage createObjectMessage2([In, MarshalAs(UnmanagedType.Struct)] object inputObject);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(210)]
        CJMSStreamMessage createStreamMessage();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(211)]
        CJMSTextMessage createTextMessage();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(212)]
        CJMSTextMessage createTextMessage2([In, MarshalAs(UnmanagedType.BStr)] string inputText);
        [DispId(213)]
        int getTransacted();
        /// <summary>
        /// The listener crosses as a plain IUnknown pointer rather than a typed interface, so the
        /// compiler does not check what object is passed.
        /// </summary>
        [DispId(215)]
        void setMessageListener([In, MarshalAs(UnmanagedType.IUnknown)] object pListener);
        [DispId(216)]
        void setMessageListener2();
        [DispId(217)]
        void resetMessageListener();
        [DispId(218)]
        int getTxnBatchSize();
        [DispId(219)]
        void setTxnBatchSize([In] int transactionBatchBufferSize);
        /// <summary>
        /// DispIds from 301 up cover the topic-specific members; the lower ranges repeat the shared
        /// object and session members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(301)]
        CJMSTopic createTopic([In, MarshalAs(UnmanagedType.BStr)] string topicName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(302)]
        CJMSTopicSubscriber createSubscriber([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(303)]
        CJMSTopicSubscriber createSubscriber2([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string Selector, [In] int noLocal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(304)]
        CJMSDurableSubscriber createDurableSubscriber([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(305)]
        CJMSDurableSubscriber createDurableSubscriber2([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string Selector, [In] int noLocal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(306)]
        CJMSTopicPublisher createPublisher([In, MarshalAs(UnmanagedType.Interface)] CJMSTopic pTopic);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(307)]
        CJMSTopicPublisher createPublisher2();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(308)]
        CJMSTemporaryTopic createTemporaryTopic();
        [DispId(309)]
        void unsubscribe([In, MarshalAs(UnmanagedType.BStr)] string subjName);
        [DispId(310)]
        void setFlowControlDisabled([In] int disabled);
    }
}
