using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
	/// <SUMMARY>
	///Summary description for IJMSMessageListener_SinkHelper.
	///</SUMMARY>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IJMSMessageListener_SinkHelper : IJMSMessageListener
	{
		/// <SUMMARY>
		///respective client listener's eventhandler for onMessage
		///</SUMMARY>
		public IJMSMessageListener_onMessageEventHandler m_onMessageDelegate;
		/// <SUMMARY>
		///respective connection point's cookie.
		///</SUMMARY>
		public int m_dwCookie;

		///<SUMMARY>
		///Fires method called onMessage from this sink helper to the real sink
		///</SUMMARY>
		public void onMessage(CJMSMessage newMessage)
		{	//call client's eventhandler,
			// The delegate stays null between Advise and its assignment, so an early callback is
			// dropped instead of throwing.
			if (null != m_onMessageDelegate)
			{
				// Any exception from the handler propagates back to the COM caller of this sink.
				m_onMessageDelegate(newMessage);
			}
		}
		///<SUMMARY>
		///Constructor, set the dwCookie to 0 and event handle to null
		///</SUMMARY>
		internal IJMSMessageListener_SinkHelper()
		{
			// The cookie stays 0 until Advise returns the real value.
			m_dwCookie = 0;
			m_onMessageDelegate = null;
		}
	}//end of class IJMSMessageListener_SinkHelper
}
