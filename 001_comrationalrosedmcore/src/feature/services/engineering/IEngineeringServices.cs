using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.core.collaboration.interaction;

namespace com.rational.rose.dm.core.feature.services.engineering 
{
	/// <summary>
	/// Summary description for IEngineeringServices.
	/// </summary>
	public interface IEngineeringServices
	{
		/// <summary>
		/// Creates a feature executive on which invocation may be performed, returning the result.
		/// </summary>
		IFeatureExecutive createReverseEngineeringExecutive();
		/// <summary>
		/// Builds the executive that generates DDL from the model and may run it.
		/// </summary>
		IFeatureExecutive createForwardEngineeringExecutive();
	}
}
