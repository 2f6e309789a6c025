/*
 * A transformation-and-synchronization service that can also create a compare executive; it binds
 * to the ITransformationAndSynchronizationServices overloads of IUserInteractionConnection.
 */
using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.core.feature.services.transformation;

namespace com.rational.rose.dm.core.feature.services.compare
{
	/// <summary>
	/// Summary description for ICompareModelServices.
	/// </summary>
	public interface ICompareModelServices : ITransformationAndSynchronizationServices
	{
		IFeatureExecutive createCompareDM2OMExecutive();
	}
}
