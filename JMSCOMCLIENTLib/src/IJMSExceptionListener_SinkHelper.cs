using System.Runtime.InteropServices;

namespace JMSCOMCLIENTLib
{
	/// <SUMMARY>
	///Summary description for IJMSExceptionListener_SinkHelper.
	///</SUMMARY>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IJMSExceptionListener_SinkHelper : IJMSExceptionListener
	{
		/// <SUMMARY>
		///respective client listener's eventhandler for onException
		///</SUMMARY>
		public IJMSExceptionListener_onExceptionEventHandler m_onExceptionDelegate;
		/// <SUMMARY>
		///respective connection point's cookie.
		///</SUMMARY>
		public int m_dwCookie;
		///<SUMMARY>
		///Fires method called onException from this sink helper to the real sink
		///</SUMMARY>
		public void onException(CJMSThrowable ExceptionObj)
		{	//call client's eventhandler,
			// The delegate stays null between Advise and its assignment, so an early callback is
			// dropped instead of throwing.
			if (null != m_onExceptionDelegate)
			{
				// Any exception from the handler propagates back to the COM caller of this sink.
				m_onExceptionDelegate(ExceptionObj);
			}
		}
		///<SUMMARY>
		///Constructor, set the dwCookie to 0 and event handle to null
		///</SUMMARY>
		internal IJMSExceptionListener_SinkHelper()
		{
			// The cookie stays 0 until Advise returns the real value.
			m_dwCookie = 0;
			m_onExceptionDelegate = null;
		}
	}//end of class IJMSExceptionListener_SinkHelper
}
