/*
 * Declares managed wrappers for three COM classes of a messaging client type library: a queue
 * connection factory, a queue receiver and a queue sender. Every member is `extern` with
 * `InternalCall`, so none has a managed body and the runtime forwards each call to the COM object
 * the instance wraps. A caller configures the factory through one of its `initialize` methods or
 * its setters, then calls `createQueueConnection` to obtain a connection. Messages are sent
 * through `CJMSQueueSenderClass`. They are read from `CJMSQueueReceiverClass` either by polling
 * its `receive` methods or by subscribing to its `onMessage` event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace JMSCOMCLIENTLib
{
	/// <summary>
	/// `ClassInterface` 0 is `ClassInterfaceType.None`, so no class interface is generated and
	/// callers reach members through the implemented interfaces. `TypeLibType` 2 is
	/// `TypeLibTypeFlags.FCanCreate`. With `ComImport`, `new` creates the COM object registered
	/// under this Guid instead of a managed object.
	/// </summary>
	[ClassInterface((short) 0)]
	[Guid("D658E3EF-4176-4822-98AF-B894BC75333F")]
	[TypeLibType((short) 2)]
	[ComImport]
	public class CJMSQueueConnectionFactoryClass : IJMSQueueConnectionFactory, CJMSQueueConnectionFactory
	{
		/// <summary>
		/// `equals` returns an `int` rather than a `bool`. Ids 101 to 103 repeat unchanged on all
		/// three classes in this file, and late-bound callers find a member by its id, so an id
		/// must not move to another method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(101)]
		public virtual extern int equals([In][MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSObject clone();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string toString();

		/// <summary>
		/// COM has no overloading, so each variant of `initialize` is a separately named member
		/// with its own id. The numeric suffix and the id must be kept together if either one is
		/// changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void initialize1([In][MarshalAs(UnmanagedType.BStr)] string brokerURL);

		/// <summary>
		/// `initialize2` and `initialize3` take the same types in the same order and differ only in
		/// the meaning of the fourth string (default user name versus connect id). Swapping one
		/// call for the other still compiles but passes the value into the wrong slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern void initialize2([In][MarshalAs(UnmanagedType.BStr)] string brokerHostName, [In] int brokerPort, [In][MarshalAs(UnmanagedType.BStr)] string brokerProtocol, [In][MarshalAs(UnmanagedType.BStr)] string defaultUserName, [In][MarshalAs(UnmanagedType.BStr)] string defaultPassword);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		public virtual extern void initialize3([In][MarshalAs(UnmanagedType.BStr)] string brokerHostName, [In] int brokerPort, [In][MarshalAs(UnmanagedType.BStr)] string brokerProtocol, [In][MarshalAs(UnmanagedType.BStr)] string connectID, [In][MarshalAs(UnmanagedType.BStr)] string defaultPassword);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		public virtual extern void initialize4([In][MarshalAs(UnmanagedType.BStr)] string brokerURL, [In][MarshalAs(UnmanagedType.BStr)] string connectID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		public virtual extern void initialize5([In][MarshalAs(UnmanagedType.BStr)] string brokerURL, [In][MarshalAs(UnmanagedType.BStr)] string defaultUserName, [In][MarshalAs(UnmanagedType.BStr)] string defaultPassword);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		public virtual extern void initialize6([In][MarshalAs(UnmanagedType.BStr)] string brokerURL, [In][MarshalAs(UnmanagedType.BStr)] string connectID, [In][MarshalAs(UnmanagedType.BStr)] string defaultUserName, [In][MarshalAs(UnmanagedType.BStr)] string defaultPassword);

		/// <summary>
		/// The returned interface pointer is wrapped by the runtime in a callable wrapper. Unlike
		/// `createQueueConnection2`, this overload takes no credentials argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSQueueConnection createQueueConnection();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(208)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSQueueConnection createQueueConnection2([In][MarshalAs(UnmanagedType.BStr)] string username, [In][MarshalAs(UnmanagedType.BStr)] string password);

		/// <summary>
		/// Each getter that returns `BStr` receives a COM string. The marshaller converts it into a
		/// managed string and then frees the native copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(209)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getBrokerHostName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(210)]
		public virtual extern int getBrokerPort();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(211)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getBrokerProtocol();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(212)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getBrokerURL();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(213)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getClientID();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(214)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getConnectID();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(215)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getConnectionURLs();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(216)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getDefaultPassword();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(217)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getDefaultUser();

		/// <summary>
		/// Load balancing, sequential and TCP no-delay cross the boundary as `int` values, not
		/// `bool`. Their setters (ids 228 to 230) take the same `int` form.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(218)]
		public virtual extern int getLoadBalancing();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(219)]
		public virtual extern int getSequential();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(220)]
		public virtual extern int getTcpNoDelay();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(221)]
		public virtual extern void setBrokerHostName([In][MarshalAs(UnmanagedType.BStr)] string brokerHostName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(222)]
		public virtual extern void setBrokerPort([In] int brokerPort);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(223)]
		public virtual extern void setBrokerProtocol([In][MarshalAs(UnmanagedType.BStr)] string brokerProtocol);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(224)]
		public virtual extern void setBrokerURL([In][MarshalAs(UnmanagedType.BStr)] string brokerURL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(225)]
		public virtual extern void setClientID([In][MarshalAs(UnmanagedType.BStr)] string clientID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(226)]
		public virtual extern void setConnectID([In][MarshalAs(UnmanagedType.BStr)] string connectID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(227)]
		public virtual extern void setConnectionURLs([In][MarshalAs(UnmanagedType.BStr)] string connectionURLs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(228)]
		public virtual extern void setLoadBalancing([In] int loadBalancing);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(229)]
		public virtual extern void setSequential([In] int sequential);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(230)]
		public virtual extern void setTcpNoDelay([In] int tcpNoDelay);

		/// <summary>
		/// Ids 231 to 236 add three setter/getter pairs after the main block. In each pair the
		/// setter comes first and the getter takes the next id, so a new pair would go at 237.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(231)]
		public virtual extern void setMonitorInterval([In] int interval);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(232)]
		public virtual extern int getMonitorInterval();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(233)]
		public virtual extern void setDefaultTxnBatchSize([In] int txnBatchSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(234)]
		public virtual extern int getDefaultTxnBatchSize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(235)]
		public virtual extern void setTCPConnectionTimeout([In] int tcpTimeout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(236)]
		public virtual extern int getTCPConnectionTimeout();
	}
	/// <summary>
	/// The `ComSourceInterfaces` string lists source interface names, each terminated by a null
	/// character, with an extra null closing the list. It names `IJMSMessageListener` as the event
	/// source behind the `onMessage` event implemented through `IJMSMessageListener_Event`.
	/// </summary>
	[Guid("AFBA0606-36D2-4E8A-8CDF-54825972B7C3")]
	[TypeLibType((short) 2)]
	[ClassInterface((short) 0)]
	[ComSourceInterfaces("JMSCOMCLIENTLib.IJMSMessageListener\0\0")]
	[ComImport]
	public class CJMSQueueReceiverClass : IJMSQueueReceiver, CJMSQueueReceiver, IJMSMessageListener_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(101)]
		public virtual extern int equals([In][MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSObject clone();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string toString();

		/// <summary>
		/// Ids 201 to 208 are the receiver's general members. Ids 301 to 305 further down are the
		/// queue-specific ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void close();

		/// <summary>
		/// The listener is marshalled as a bare `IUnknown`, so any object can be passed and no
		/// interface type is checked on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern void setMessageListener([In][MarshalAs(UnmanagedType.IUnknown)] object pMessageListener);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		public virtual extern void setMessageListener2();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		public virtual extern void resetMessageListener();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getMessageSelector();

		/// <summary>
		/// Three receive variants share ids 206 to 208: one without arguments, one that takes an
		/// `int` timeout, and `receiveNoWait`. Each returns the message as a wrapped interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSMessage receive();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSMessage receive2([In] int timeout);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(208)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSMessage receiveNoWait();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSQueue getQueue();

		/// <summary>
		/// The prefetch members interleave setters and getters in no fixed order. For example, set
		/// count comes before get count, while get threshold comes before set threshold. Each
		/// method's id, not its position, is what identifies it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		public virtual extern void setPrefetchCount([In] int count);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		public virtual extern int getPrefetchCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		public virtual extern int getPrefetchThreshold();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		public virtual extern void setPrefetchThreshold([In] int threshold);

		/// <summary>
		/// The event accessors carry no id. Subscribing with `+=` on `onMessage` lands here, and
		/// the runtime hooks the handler up to the COM object through the source interface named at
		/// the top of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_onMessage(IJMSMessageListener_onMessageEventHandler handler);

		/// <summary>
		/// Removing a handler that was never added reaches the COM side unchanged, because this
		/// accessor has no managed logic of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_onMessage(IJMSMessageListener_onMessageEventHandler handler);
	}
	/// <summary>
	/// Same `None` class interface and creatable flags as the factory. No `ComSourceInterfaces`
	/// attribute is declared, so this class raises no events.
	/// </summary>
	[Guid("2F73767D-A368-4046-9FCF-CCB6D2519E4E")]
	[TypeLibType((short) 2)]
	[ClassInterface((short) 0)]
	[ComImport]
	public class CJMSQueueSenderClass : IJMSQueueSender, CJMSQueueSender
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(101)]
		public virtual extern int equals([In][MarshalAs(UnmanagedType.Interface)] CJMSObject obj);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSObject clone();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string toString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void close();

		/// <summary>
		/// Both disable flags use `int` values, as their `disableBOOL` parameter names show, rather
		/// than `bool`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern int getDisableMessageID();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		public virtual extern void setDisableMessageID([In] int disableBOOL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		public virtual extern int getDisableMessageTimestamp();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		public virtual extern void setDisableMessageTimestamp([In] int disableBOOL);

		/// <summary>
		/// `setDeliveryMode` takes the `JMSDeliveryMode` enum, which is marshalled as its
		/// underlying integer. By contrast, `send2` and `send4` take the mode as a plain `int`, so
		/// they accept values outside the enum without a cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		public virtual extern void setDeliveryMode([In] JMSDeliveryMode mode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		public virtual extern int getPriority();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(208)]
		public virtual extern void setPriority([In] int priority);

		/// <summary>
		/// Time to live is read and written as a 32-bit `int`. Its unit is fixed by the COM side,
		/// not here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(209)]
		public virtual extern int getTimeToLive();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(210)]
		public virtual extern void setTimeToLive([In] int timeToLive);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CJMSQueue getQueue();

		/// <summary>
		/// Of the four send variants, `send` and `send2` take no queue argument, while `send3` and
		/// `send4` take one before the message. `send2` and `send4` add mode, priority and time to
		/// live, in that order and all as `int`.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		public virtual extern void send([In][MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		public virtual extern void send2([In][MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage, [In] int mode, [In] int priority, [In] int ttl);

		/// <summary>
		/// `send3` passes the queue first and the message second, the reverse of the single message
		/// argument in `send`, so callers moving between variants must reorder their arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		public virtual extern void send3([In][MarshalAs(UnmanagedType.Interface)] CJMSQueue pQueue, [In][MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		public virtual extern void send4([In][MarshalAs(UnmanagedType.Interface)] CJMSQueue pQueue, [In][MarshalAs(UnmanagedType.Interface)] CJMSMessage pMessage, [In] int mode, [In] int priority, [In] int ttl);
	}
}
