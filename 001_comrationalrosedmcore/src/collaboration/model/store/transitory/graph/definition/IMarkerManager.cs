/*
 * Hands out Marker values through its NewMarker property.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IMarkerManager
	{
		Marker NewMarker { get; }
	}
}
