using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// Commits the transitory data model to the persistent (host) data model.
	/// </summary>
	public interface IDataModelTransitoryPersistentMediator : IMediator
	{
	}
}
