/*
 * COM interop declarations that let C# code use new on JMS client types. Each interface is marked
 * ComImport with its IID and inherits its default interface. Its CoClass attribute names the class
 * the runtime creates, so new CJMSQueue() creates a CJMSQueueClass and returns it as this
 * interface. Types that also inherit a listener _Event interface expose that source's events
 * through the same reference. The GUIDs must match the registered type library, or the cast fails
 * at runtime.
 */
using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    // Coclass interfaces: each carries the IID of its default interface and names its class in
    // CoClass. Classes that are event sources also carry the matching _Event interface.

    [ComImport, Guid("7C48E53B-A00D-4927-AD74-51FB75A3148E"), CoClass(typeof(CJMSObjectClass))]
    public interface CJMSObject : IJMSObject
    {
    }

    /// <summary>
    /// The empty body is intended: every member comes from IJMSDestination, and this interface adds
    /// only the IID and the CoClass link.
    /// </summary>
    [ComImport, Guid("05B45050-90EE-4006-A3A7-94664706FA9D"), CoClass(typeof(CJMSDestinationClass))]
    public interface CJMSDestination : IJMSDestination
    {
    }

    [ComImport, Guid("F6E076FB-B798-47CE-9D6A-6E767225B97C"), CoClass(typeof(CJMSMessageClass))]
    public interface CJMSMessage : IJMSMessage
    {
    }

    [ComImport, Guid("34BB73EB-2357-41B7-B12E-F08C1C044A9B"), CoClass(typeof(CJMSEnumerationClass))]
    public interface CJMSEnumeration : IJMSEnumeration
    {
    }

    /// <summary>
    /// CoClass makes new CJMSTextMessage() create a CJMSTextMessageClass instance and cast it to
    /// this interface.
    /// </summary>
    [ComImport, Guid("84D7498D-1083-4FF1-8A9B-4C8DA93784A7"), CoClass(typeof(CJMSTextMessageClass))]
    public interface CJMSTextMessage : IJMSTextMessage
    {
    }

    [ComImport, Guid("6004D8DB-06A7-404E-A985-F91592032CDF"), CoClass(typeof(CJMSQueueClass))]
    public interface CJMSQueue : IJMSQueue
    {
    }

    [ComImport, Guid("3DA68ECE-54F3-4C63-B716-F371047C9CB7"), CoClass(typeof(CJMSObjectMessageClass))]
    public interface CJMSObjectMessage : IJMSObjectMessage
    {
    }

    [ComImport, Guid("BA408552-F6E9-48A8-AB88-D8CB39A6BC71"), CoClass(typeof(CJMSTopicClass))]
    public interface CJMSTopic : IJMSTopic
    {
    }

    [ComImport, Guid("AF0C872A-1D33-447C-9F27-A4632BC6A5D6"), CoClass(typeof(CJMSThrowableClass))]
    public interface CJMSThrowable : IJMSThrowable
    {
    }

    [ComImport, Guid("54512FD5-EECD-4F53-8A3A-9DF6FCC15EC9"), CoClass(typeof(CJMSStreamMessageClass))]
    public interface CJMSStreamMessage : IJMSStreamMessage
    {
    }

    [ComImport, Guid("410462D0-3304-46FC-8FCE-4B93CAD3DAAD"), CoClass(typeof(CJMSConnectionMetaDataClass))]
    public interface CJMSConnectionMetaData : IJMSConnectionMetaData
    {
    }

    [ComImport, Guid("2C8436FB-7A2D-4570-89EE-C8561A1814D8"), CoClass(typeof(CJMSBytesMessageClass))]
    public interface CJMSBytesMessage : IJMSBytesMessage
    {
    }

    /// <summary>
    /// Message-receiving types such as this subscriber add IJMSMessageListener_Event, so handlers
    /// can be attached directly on the interface.
    /// </summary>
    [ComImport, Guid("08E3393E-0D10-47A4-9827-E043B6F0F2ED"), CoClass(typeof(CJMSTopicSubscriberClass))]
    public interface CJMSTopicSubscriber : IJMSTopicSubscriber, IJMSMessageListener_Event
    {
    }

    [ComImport, Guid("ED6FBAE8-B5FD-4A53-8EF1-486EB7AD1EBF"), CoClass(typeof(CJMSTopicPublisherClass))]
    public interface CJMSTopicPublisher : IJMSTopicPublisher
    {
    }

    [ComImport, Guid("C4A341D0-68D7-403E-8ECF-A73271DE8DFD"), CoClass(typeof(CJMSQueueSenderClass))]
    public interface CJMSQueueSender : IJMSQueueSender
    {
    }

    /// <summary>
    /// The same listener event as the topic subscriber, here for messages taken from a queue.
    /// </summary>
    [ComImport, Guid("9E39AAAE-D95B-4017-A36D-226F39E072A5"), CoClass(typeof(CJMSQueueReceiverClass))]
    public interface CJMSQueueReceiver : IJMSQueueReceiver, IJMSMessageListener_Event
    {
    }

    /// <summary>
    /// Connection types add IJMSExceptionListener_Event instead, for errors the connection raises.
    /// </summary>
    [ComImport, Guid("E2ACC010-8DB7-4F4D-9D83-C39EE9BAC48F"), CoClass(typeof(CJMSQueueConnectionClass))]
    public interface CJMSQueueConnection : IJMSQueueConnection, IJMSExceptionListener_Event
    {
    }

    [ComImport, Guid("5CBDE198-BD24-48BC-9315-8CC5ADED9F5F"), CoClass(typeof(CJMSQueueBrowserClass))]
    public interface CJMSQueueBrowser : IJMSQueueBrowser
    {
    }

    [ComImport, Guid("A5E02826-98FE-4537-9D6B-44D526C400BB"), CoClass(typeof(CJMSDurableSubscriberClass))]
    public interface CJMSDurableSubscriber : IJMSDurableSubscriber, IJMSMessageListener_Event
    {
    }

    [ComImport, Guid("E243AA1D-3567-4E1D-8177-2015C010FFA1"), CoClass(typeof(CJMSTopicSessionClass))]
    public interface CJMSTopicSession : IJMSTopicSession
    {
    }

    /// <summary>
    /// Topic connections raise the same exception event as queue connections.
    /// </summary>
    [ComImport, Guid("E9C84791-034F-44CC-8A4F-45F8ACA83809"), CoClass(typeof(CJMSTopicConnectionClass))]
    public interface CJMSTopicConnection : IJMSTopicConnection, IJMSExceptionListener_Event
    {
    }

    [ComImport, Guid("1A53D9B0-190D-466F-A6C2-F08FA735B117"), CoClass(typeof(CJMSTemporaryTopicClass))]
    public interface CJMSTemporaryTopic : IJMSTemporaryTopic
    {
    }

    [ComImport, Guid("331034AF-80B4-42E5-95DF-372F0E09CA76"), CoClass(typeof(CJMSTemporaryQueueClass))]
    public interface CJMSTemporaryQueue : IJMSTemporaryQueue
    {
    }

    [ComImport, Guid("2AD85D65-7457-4029-BF7B-D96661F20C85"), CoClass(typeof(CJMSQueueSessionClass))]
    public interface CJMSQueueSession : IJMSQueueSession
    {
    }

    /// <summary>
    /// Factories have no event interface; the connections they produce do.
    /// </summary>
    [ComImport, Guid("4E8E3C59-433D-426B-A7CE-9ABEA21E326A"), CoClass(typeof(CJMSTopicConnectionFactoryClass))]
    public interface CJMSTopicConnectionFactory : IJMSTopicConnectionFactory
    {
    }

    /// <summary>
    /// Sessions are one of the five types here that add the message listener event.
    /// </summary>
    [ComImport, Guid("E1F2A9F2-52AA-459C-88E5-DDD9C67AF0E9"), CoClass(typeof(CJMSSessionClass))]
    public interface CJMSSession : IJMSSession, IJMSMessageListener_Event
    {
    }

    [ComImport, Guid("0273E6F2-C86D-4203-B5D7-A40663F9CB1C"), CoClass(typeof(CJMSQueueConnectionFactoryClass))]
    public interface CJMSQueueConnectionFactory : IJMSQueueConnectionFactory
    {
    }

    [ComImport, Guid("06AE534D-C51C-4CD9-9DF3-E11D14AE9FE2"), CoClass(typeof(CJMSMessageProducerClass))]
    public interface CJMSMessageProducer : IJMSMessageProducer
    {
    }

    /// <summary>
    /// The generic consumer carries the message listener event like the queue and topic receivers.
    /// </summary>
    [ComImport, Guid("32AD7D42-F3A8-4494-BE76-D92D44F0EBB6"), CoClass(typeof(CJMSMessageConsumerClass))]
    public interface CJMSMessageConsumer : IJMSMessageConsumer, IJMSMessageListener_Event
    {
    }

    [ComImport, Guid("A54D5E79-4E57-45C2-8DE7-5E4907FF2418"), CoClass(typeof(CJMSMapMessageClass))]
    public interface CJMSMapMessage : IJMSMapMessage
    {
    }

    /// <summary>
    /// The base connection type raises the exception event too, making three connection types with
    /// it.
    /// </summary>
    [ComImport, Guid("3A85B68C-CECB-4732-B61C-E487C2BECF0A"), CoClass(typeof(CJMSConnectionClass))]
    public interface CJMSConnection : IJMSConnection, IJMSExceptionListener_Event
    {
    }

    /// <summary>
    /// Exceptions are plain data, with no event source.
    /// </summary>
    [ComImport, Guid("FE8C0E7F-6E13-44BC-86B4-CD0795597EB8"), CoClass(typeof(CJMSCOMExceptionClass))]
    public interface CJMSCOMException : IJMSCOMException
    {
    }
}
