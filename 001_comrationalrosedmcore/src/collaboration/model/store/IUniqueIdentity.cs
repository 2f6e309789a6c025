using System;

namespace com.rational.rose.dm.core.collaboration.model.store
{
	
	/// <summary> Represents an element that may carry a unique identifier.
    /// </summary>
	
	public interface IUniqueIdentity
	{
		/// <summary>
		/// May be absent. Check hasIdentifier or hasNoIdentifier before using it.
		/// </summary>
		System.String Identifier
		{
			get;
		}
		/// <summary> Help method that query the model on whether it has an identifier or not.
        /// </summary>
		/// <returns> boolean
        /// 
        /// </returns>
		bool  hasIdentifier();
	
		
		/// <summary> Help method that query the model on whether it has no identifier.
        /// </summary>
		/// <returns> boolean
        /// 
        /// </returns>
		bool  hasNoIdentifier();
	}
}
