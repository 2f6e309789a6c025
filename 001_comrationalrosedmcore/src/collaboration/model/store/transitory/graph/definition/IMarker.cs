namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	/// <summary>
	/// A marker handed out by the marker manager to mark vertices during one pass over a graph.
	/// </summary>
	public interface IMarker
	{
	}
}
