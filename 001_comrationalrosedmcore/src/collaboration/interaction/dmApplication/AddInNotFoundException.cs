using System;

namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// Throw this exception when the Database library
	/// can not detect the rational Rose application.
	/// </summary>
	public class AddInNotFoundException : Exception
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public AddInNotFoundException()
		{
		}
        
		/// <summary>
		/// constructor with a detail message
		/// </summary>
		/// <param name="message">
		/// Add exception message to be thrown with the exception object
		/// </param>                                        
		public AddInNotFoundException(System.String message)
			: base(message)
		{
		}
	}
}
