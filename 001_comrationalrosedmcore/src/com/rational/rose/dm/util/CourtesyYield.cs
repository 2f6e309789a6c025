using System.Windows.Forms;

namespace com.rational.rose.dm.util
{
	///<summary>* Yield CPU to other programs while continuing to execute current
	/// *    method. Used in time consuming processes for 'courtesy' yields -
	/// *    yield CPU to other applications while continuing with the current
	/// *    execution.  Useful when doing real time screen updates.<P>
	///*
	/// *  <B>DO NOT USE FREQUENTLY</B> May alter Rose behavior.<P>
	/// *</summary>
	
	public sealed class CourtesyYield
	{
		
		/// <summary>Window Message mapping for Paint event from Windows APIs</summary>
		private const int WM_PAINT = 15;
		
		/// <summary>
		/// Application.DoEvents pumps all pending window messages, not just paint, so click and key
		/// handlers may run before this returns.
		/// </summary>
		private static void  doYield()
		{
			System.Windows.Forms.Application.DoEvents();
		}
		
		/// <summary>
		/// Call sparingly in long loops; every call can re-enter event handlers.
		/// </summary>
		public static void  yieldForRefresh()
		{
			doYield();
		}
	}
}
