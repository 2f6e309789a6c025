/*
 * Event arguments carrying nothing beyond what System.EventArgs provides.
 */
using System;

namespace com.rational.rose.dm.core.user.foundation
{
	
	public class DataChangeEvent : System.EventArgs
	{
	}
}
