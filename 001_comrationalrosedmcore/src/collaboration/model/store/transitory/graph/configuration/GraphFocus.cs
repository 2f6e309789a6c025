/*
 * Holds the focal vertices as an array. The single-vertex constructor wraps its vertex in a
 * one-element array, and the array constructor keeps the caller's array reference. The
 * parameterless constructor, which GraphFocusVoid relies on, leaves the field null.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	using IGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex;
	
	internal class GraphFocus
	{
		internal virtual IGraphVertex FocalGraphVertexObject
		{
			get
			{
				// Returns the first focal vertex. An empty array throws IndexOutOfRangeException
				// and a null array throws NullReferenceException.
				return focalGraphVertexObjects[0];
			}
			
		}
		internal virtual IGraphVertex[] FocalGraphVertexObjects
		{
			get
			{
				return focalGraphVertexObjects;
			}
			
		}
		private IGraphVertex[] focalGraphVertexObjects;
		
		internal GraphFocus()
		{
		}
		internal GraphFocus(IGraphVertex[] focalGraphVertexObjects)
		{
			focus(focalGraphVertexObjects);
		}
		internal GraphFocus(IGraphVertex focalGraphVertexObject)
		{
			focus(focalGraphVertexObject);
		}
		private void  focus(IGraphVertex focalGraphVertexObject)
		{
			this.focalGraphVertexObjects = new IGraphVertex[]{focalGraphVertexObject};
		}
		private void  focus(IGraphVertex[] focalGraphVertexObjects)
		{
			this.focalGraphVertexObjects = focalGraphVertexObjects;
		}
		internal virtual bool hasFocus()
		{
			return true;
		}
		internal virtual bool hasNoFocus()
		{
			return !hasFocus();
		}
	}
}
