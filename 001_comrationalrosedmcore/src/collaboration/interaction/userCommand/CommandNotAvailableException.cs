using System;

using com.rational.rose.dm.core.collaboration.interaction.dmApplication;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// fired when a command is not available
	/// </summary>
	public class CommandNotAvailableException : Exception 
	{
		/// <summary>
		/// Builds the exception with no message text.
		/// </summary>
		public CommandNotAvailableException()
		{
		}
		/// <summary>
		/// Carries a message that describes why the command cannot run.
		/// </summary>
		public CommandNotAvailableException(string message) : base(message)
		{
		}
	}
}
