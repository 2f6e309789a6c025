/*
 * Sets, clears and tests a graph's focus from a single vertex or an array; the argumentless
 * focus() returns the focal vertices.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IGraphFocusProvider : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus
	{
		IGraphVertex[] focus();
		bool hasFocus();
		bool hasNoFocus();
		void focus(IGraphVertex focalGraphVertexObject);
		void focus(IGraphVertex[] focalGraphVertexObjects);
		void defocus();
	}
}
