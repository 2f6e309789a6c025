/*
 * Exception type with an optional message and no data or behaviour of its own.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	public class NoSuchCommandException:System.Exception
	{
		public NoSuchCommandException()
		{
		}
		public NoSuchCommandException(System.String message):base(message)
		{
		}
	}
}
