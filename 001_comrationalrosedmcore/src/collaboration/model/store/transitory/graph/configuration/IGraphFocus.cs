namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	/// <summary>
	/// Marks the types that take part in graph focus; its constants are in IGraphFocus_Fields.
	/// </summary>
	public interface IGraphFocus
	{
	}
}
