using System;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	
	/// <summary>	  
	/// It is used to transfer exception information
	/// </summary>   
	public class ExceptionInformationProvider:ExecutionResultsInstructionBlock
	{
		public override sbyte UniqueBlockCode
		{
			get
			{	          
				return UNIQUE_BLOCK_CODE;
			}			
		}
	   
		public virtual System.String Message
		{          
			get
			{	               
				return message;
			}			
		}
		
		public virtual System.String DetailedMessage
		{          
			get
			{	               
				return detailedMessage;
			}			
		}
	        
		public virtual int Number
		{
			get
			{	              
				return number;
			}			
		}
		
		/// <summary>	
		/// Constructs the object using defaults.
		/// </summary>
		public ExceptionInformationProvider():this(DEFAULT_MESSAGE, DEFAULT_DETAILED_MESSAGE, DEFAULT_NUMBER)
		{

		}

		/// <summary>		
		/// Constructs the object with specified message and detailed message.
		/// </summary>
		/// <param name="message">ErrorMessage</param>
		/// <param name="detailedMessage">ErrorMessageDetails</param>
		public ExceptionInformationProvider(System.String message, System.String detailedMessage):this(message, detailedMessage, DEFAULT_NUMBER)
		{

		}
		
		/// <summary>		
		/// Constructs the object with the specified parameters.
		/// </summary>
		/// <param name="message">ErrorMessage</param>
		/// <param name="detailedMessage">ErrorMessageDetails</param>
		public ExceptionInformationProvider(System.String message, System.String detailedMessage, int number)
		{
			// Null arguments are stored as given. The defaults apply only through the shorter
			// constructors.
			this.message = message;
			this.detailedMessage = detailedMessage;
			this.number = number;
		}
		
		/// <summary>
		/// Visits this block first, then hands the same visitor on through pass, so a visitor sees
		/// this error before whatever pass leads it to next. Swapping the two calls changes that
		/// order.
		/// </summary>
		public override void accept(IExecutionPathResultsVisitor executionPathResultsVisitor)
		{
			executionPathResultsVisitor.visit(this);
			pass(executionPathResultsVisitor);
		}
		
		/// <summary>
		/// Identifies this block type among the result blocks and is returned by UniqueBlockCode.
		/// It must stay distinct from the codes of other blocks.
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 2;
		
		
		/// <summary>	
		/// Default message.
		/// </summary>
		private const System.String DEFAULT_MESSAGE = "No Message Provided";
		private const System.String DEFAULT_DETAILED_MESSAGE = "No Detail Message Provided";
		/// <summary>
		/// Minus one marks that no error number was supplied. Callers that pass real codes should
		/// keep them apart from this value.
		/// </summary>
		private const int DEFAULT_NUMBER = - 1;

		private System.String message;
		private System.String detailedMessage;
		private int number;
	}	
}
