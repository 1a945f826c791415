using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JMSCOMCLIENTLib
{
	/// <SUMMARY>
	///Event provider class for IJMSMessageListener_Event
	///</SUMMARY>
	internal sealed class IJMSMessageListener_EventProvider : IJMSMessageListener_Event, IDisposable
	{
		///<SUMMARY>
		///IConnectionPointContainer object from which to get IConnectionPoint object for listening to the connection point.
		///</SUMMARY>
		private IConnectionPointContainer m_ConnectionPointContainer;
		///<SUMMARY>
		///IConnectionPoint object, which connects this event provider and its client listener.
		///</SUMMARY>
		private IConnectionPoint m_ConnectionPoint;
		///<SUMMARY>
		///a list of IJMSMessageListener_SinkHelper objects, will be used in advising and unadvising connection points.
		///</SUMMARY>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		///<SUMMARY>
		///Initialize Connection Point. This method is called internally by the class.
		///</SUMMARY>
		private void Init()
		{//Get IDispatch param from IConnectionPointContainer.
 			//d8d4e87a-d70b-4fa3-96e4-b7fc83d0f51a is the UUID for IJMSMessageListener.Event.
 			//when we later advise and unadvise connection point, we need this guid.
 			//unadvise need this cookie so that the event sink can be identified.
			IConnectionPoint connectionPoint = null;
			// The GUID identifies the event interface's connection point; it must match the one
			// the COM client exposes or FindConnectionPoint fails.
			Guid IID_IJMSMessageListener_Event = new Guid(0xD8D4E87A, 0xD70B, 0x4FA3, 0x96,
				0xE4, 0xB7, 0xFC, 0x83, 0xD0, 0xF5, 0x1A);
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_IJMSMessageListener_Event, out connectionPoint);
			// The sink list is created only here, so it exists exactly while a connection point is
			// held.
			m_ConnectionPoint = connectionPoint as IConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		///<SUMMARY>
		///Add an event handler for the onMessage event.
		///</SUMMARY>
		public void add_onMessage(IJMSMessageListener_onMessageEventHandler handler)
		{
			// Locking on this serialises add and remove, so Init, Advise and the list update
			// happen as one step for each caller.
			lock (this)
			{
				// Init runs lazily on the first add, and again after the last handler is removed
				// and the connection point has been released.
				if (m_ConnectionPoint == null)
				{
					//connection point is not initialized, call Init.
					Init();
				}
				//initialze an event sink, and set it up
				IJMSMessageListener_SinkHelper eventSinkHelper = new IJMSMessageListener_SinkHelper();
				// Advise writes the cookie; Unadvise needs it later to detach this particular
				// sink.
				int dwCookie = 0;
				//for every client that uses the event:
				//1. create an seperate IJMSMessageListener_SinkHelper object
				//2. set delegate to the client sink
				m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
				eventSinkHelper.m_dwCookie = dwCookie;
				// The delegate is set after Advise, so an event arriving in between finds it null
				// and is skipped by the sink.
				eventSinkHelper.m_onMessageDelegate = handler;
				//IJMSMessageListener_EventProvider will hold all clients' IJMSMessageListener_SinkHelper
				//object in an ArrayList
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		///<SUMMARY>
		///Remove an event handler for the onMessage event.
		///</SUMMARY>
		public void remove_onMessage(IJMSMessageListener_onMessageEventHandler handler)
		{
			lock (this)
			{
				// The list is null before the first add and after the last remove; removing then
				// does nothing.
				if (m_aEventSinkHelpers != null)
				{
					// The count is read once; the loop breaks right after RemoveAt, so the stale
					// bound is never used.
					Int32 cEventSinkHelpers = m_aEventSinkHelpers.Count;
					for (int i = 0; i < cEventSinkHelpers; i++)
					{
						//for each IJMSMessageListener_SinkHelper object in the m_aEventSinkHelpers
						//ArrayList, see if its delegate is equal to the input delegate
						IJMSMessageListener_SinkHelper eventSinkHelper = (IJMSMessageListener_SinkHelper)m_aEventSinkHelpers[i];
						// Only the first sink whose delegate equals the handler is removed; a
						// handler added twice needs two removes.
						if ((null != eventSinkHelper.m_onMessageDelegate) &&
							(eventSinkHelper.m_onMessageDelegate.Equals(handler) == true))
						{
							//remove that element from the ArrayList
							m_aEventSinkHelpers.RemoveAt(i);
							//unadvise the connection
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							//if there's only one element in the ArrayList, then it is impossible to
							//call this method when ArrayList is empty, set m_ConnectionPoint to null;
							//and m_aEventSinkHelpers to null;
							//if the number of the IJMSMessageListener_SinkHelper objects is not
							//1, then don't set m_ConnectionPoint to null, because some other clients
							//still use it.
							if (cEventSinkHelpers == 1)
							{
								//release the Com interface, and set it to null.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								// Clearing the connection point makes the next add run Init again
								// and look up a fresh one.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stop after one match, because RemoveAt has shifted the later indexes
							// down.
							break;
						}
					}
				}
			}
		}
		///<SUMMARY>
		///Constructor. Gets IConnectionPointContainer object via the input parameter.
		///</SUMMARY>
		public IJMSMessageListener_EventProvider(Object Connection)
		{
			// The cast throws InvalidCastException unless the object supports
			// IConnectionPointContainer.
			m_ConnectionPointContainer = (IConnectionPointContainer)Connection;
		}//Constructor
		public void Dispose()
		{
			// Dispose unadvises every sink still attached and releases the connection point, as
			// the last remove does, then suppresses finalization.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IJMSMessageListener_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}//end of class IJMSMessageListener_EventProvider
}
