using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.core.feature.services.compare;
using com.rational.rose.dm.core.collaboration.interaction;

namespace com.rational.rose.dm.core.feature.services.compare
{
	/// <summary>
	/// Summary description for ICompareServices.
	/// </summary>
	public interface ICompareServices
	{
		/// <summary>
		/// Creates a feature executive on which invocation may be performed, returning the result.
		/// </summary>
		IFeatureExecutive createCompareDatabaseExecutive();
		/// <summary>
		/// Builds the executive that compares the model with a DDL script.
		/// </summary>
		IFeatureExecutive createCompareDDLExecutive();
	}
}
