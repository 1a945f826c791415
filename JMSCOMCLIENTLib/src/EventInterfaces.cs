using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
    // Event interfaces for the two source interfaces; ComEventInterface joins each to its event
    // provider. The handler is added and removed through add_/remove_ methods taking the event
    // delegate, because the providers implement them as methods of those names (C# does not let
    // such methods implement an event).

    [ComEventInterface(typeof(IJMSMessageListener), typeof(IJMSMessageListener_EventProvider)), ComVisible(false)]
    public interface IJMSMessageListener_Event
    {
        void add_onMessage(IJMSMessageListener_onMessageEventHandler handler);
        void remove_onMessage(IJMSMessageListener_onMessageEventHandler handler);
    }

    [ComEventInterface(typeof(IJMSExceptionListener), typeof(IJMSExceptionListener_EventProvider)), ComVisible(false)]
    public interface IJMSExceptionListener_Event
    {
        void add_onException(IJMSExceptionListener_onExceptionEventHandler handler);
        void remove_onException(IJMSExceptionListener_onExceptionEventHandler handler);
    }
}
