using System;

namespace com.rational.rose.dm.util
{
	
	/// <summary> Thrown when the system encounters functionality for which it lacks support.
	/// 
	/// </summary>
	public class UnsupportedFunctionalityException:SystemException
	{
		
		/// <summary>A default message </summary>
		private const System.String MESSAGE = "An exception has been thrown due to unsupported functionality at this stage of development!";
		
		/// <summary> Constructs a new UnsupportedFunctionalityException.
		/// 
		/// </summary>
		/// <param name="exception">The exception whose type is named in the message
		/// </param>
		public UnsupportedFunctionalityException(System.Exception exception):base(MESSAGE + "\r\n" + "[" + exception.GetType().FullName + "]")
		{
		}
		
		/// <summary> Constructs a new UnsupportedFunctionalityException.
		/// 
		/// </summary>
		/// <param name="message">A more detailed message
		/// </param>
		public UnsupportedFunctionalityException(System.String message):base(MESSAGE + "\r\n" + "[" + message + "]")
		{
		}
	}
}
