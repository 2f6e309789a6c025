using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// Refreshes the transitory data model from the persistent (host) data model.
	/// </summary>
	public interface IDataModelPersistentTransitoryMediator : IMediator
	{
	}
}
