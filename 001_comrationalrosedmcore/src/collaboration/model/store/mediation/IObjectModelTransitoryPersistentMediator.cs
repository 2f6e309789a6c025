using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// Commits the transitory object model to the persistent (host) object model.
	/// </summary>
	public interface IObjectModelTransitoryPersistentMediator : IMediator
	{
	}
}
