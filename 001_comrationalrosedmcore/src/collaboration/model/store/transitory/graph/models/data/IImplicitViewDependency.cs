namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A view dependency that comes from the view's own SQL; the client view owns it by name.
	/// </summary>
	public interface IImplicitViewDependency : IViewDependency
	{
	}
}
