using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JMSCOMCLIENTLib
{
	/// <SUMMARY>
	///Event provider class for IJMSExceptionListener_Event
	///</SUMMARY>
	internal sealed class IJMSExceptionListener_EventProvider : IJMSExceptionListener_Event, IDisposable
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
		///a list of IJMSExceptionListener_SinkHelper objects, will be used in advising and unadvising connection points.
		///</SUMMARY>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		///<SUMMARY>
		///Initialize Connection Point. This method is called internally by the class.
		///</SUMMARY>
		private void Init()
		{//Get IDispatch param from IConnectionPointContainer.
 			//a0c2d943-20ac-4718-922a-0a4a4c74aa5e is the UUID for IJMSExceptionListener.Event.
 			//when we later advise and unadvise connection point, we need this guid.
 			//unadvise need this cookie so that the event sink can be identified.
			IConnectionPoint connectionPoint = null;
			// The GUID identifies the event interface's connection point; it must match the one
			// the COM client exposes or FindConnectionPoint fails.
			Guid IID_IJMSExceptionListener_Event = new Guid(0xA0C2D943, 0x20AC, 0x4718, 0x92,
				0x2A, 0x0A, 0x4A, 0x4C, 0x74, 0xAA, 0x5E);
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_IJMSExceptionListener_Event, out connectionPoint);
			// The sink list is created only here, so it exists exactly while a connection point is
			// held.
			m_ConnectionPoint = connectionPoint as IConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		///<SUMMARY>
		///Add an event handler for the onException event.
		///</SUMMARY>
		public void add_onException(IJMSExceptionListener_onExceptionEventHandler handler)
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
				IJMSExceptionListener_SinkHelper eventSinkHelper = new IJMSExceptionListener_SinkHelper();
				// Advise writes the cookie; Unadvise needs it later to detach this particular
				// sink.
				int dwCookie = 0;
				//for every client that uses the event:
				//1. create an seperate IJMSExceptionListener_SinkHelper object
				//2. set delegate to the client sink
				m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
				eventSinkHelper.m_dwCookie = dwCookie;
				// The delegate is set after Advise, so an event arriving in between finds it null
				// and is skipped by the sink.
				eventSinkHelper.m_onExceptionDelegate = handler;
				//IJMSExceptionListener_EventProvider will hold all clients' IJMSExceptionListener_SinkHelper
				//object in an ArrayList
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		///<SUMMARY>
		///Remove an event handler for the onException event.
		///</SUMMARY>
		public void remove_onException(IJMSExceptionListener_onExceptionEventHandler handler)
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
						//for each IJMSExceptionListener_SinkHelper object in the m_aEventSinkHelpers
						//ArrayList, see if its delegate is equal to the input delegate
						IJMSExceptionListener_SinkHelper eventSinkHelper = (IJMSExceptionListener_SinkHelper)m_aEventSinkHelpers[i];
						// Only the first sink whose delegate equals the handler is removed; a
						// handler added twice needs two removes.
						if ((null != eventSinkHelper.m_onExceptionDelegate) &&
							(eventSinkHelper.m_onExceptionDelegate.Equals(handler) == true))
						{
							//remove that element from the ArrayList
							m_aEventSinkHelpers.RemoveAt(i);
							//unadvise the connection
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							//if there's only one element in the ArrayList, then it is impossible to
							//call this method when ArrayList is empty, set m_ConnectionPoint to null;
							//and m_aEventSinkHelpers to null;
							//if the number of the IJMSExceptionListener_SinkHelper objects is not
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
		public IJMSExceptionListener_EventProvider(Object Connection)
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
					foreach (IJMSExceptionListener_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
	}//end of class IJMSExceptionListener_EventProvider
}
