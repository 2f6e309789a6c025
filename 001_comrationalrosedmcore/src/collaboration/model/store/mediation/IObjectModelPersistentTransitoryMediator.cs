using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// Refreshes the transitory object model from the persistent (host) object model.
	/// </summary>
	public interface IObjectModelPersistentTransitoryMediator : IMediator
	{
	}
}
