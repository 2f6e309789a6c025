/*
 * Exception for an item that is already locked, built with no message or with the given one.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	
	public class ItemAlreadyLockedException:Exception
	{
		public ItemAlreadyLockedException()
		{
		}
		
		public ItemAlreadyLockedException(System.String message):base(message)
		{
		}
	}
}
