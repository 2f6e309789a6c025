namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// A mediator carries a model between the persistent (host) store and the transitory graph;
	/// it runs once per execute and can show its actions in the host's browser.
	/// </summary>
	public interface IMediator : com.rational.rose.dm.core.collaboration.model.store.mediation.IMediatorExecute, com.rational.rose.dm.core.collaboration.model.store.mediation.IMediationRetrigger, IActionVisibility
	{
	}
}
