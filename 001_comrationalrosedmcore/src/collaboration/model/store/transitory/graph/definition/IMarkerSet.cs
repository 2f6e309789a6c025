/*
 * Holds several marks at once, each of which can be set, tested or cleared by its Marker.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IMarkerSet
	{
		Marker Mark { set; }
		bool isMarkSet(Marker marker);
		void clearMark(Marker marker);
	}
}
