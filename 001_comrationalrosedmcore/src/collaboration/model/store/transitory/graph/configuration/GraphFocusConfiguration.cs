/*
 * Pairs a focal vertex class code with a replaceable GraphFocus. It starts out unfocused with a
 * GraphFocusVoid. Each focus call swaps in a new GraphFocus and defocus swaps a void one back, so
 * the focus state is whatever object was assigned last. The vertex properties, focus() and the
 * hasFocus checks all read from that current object.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	using IGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex;
	
	
	internal class GraphFocusConfiguration
	{
		/// <summary>
		/// While unfocused, this reads from the void focus, whose array is null, so it throws
		/// NullReferenceException; focus a vertex before reading it.
		/// </summary>
		virtual internal IGraphVertex FocalGraphVertexObject
		{
			get
			{
				return graphFocus.FocalGraphVertexObject;
			}
			
		}
		virtual internal IGraphVertex[] FocalGraphVertexObjects
		{
			get
			{
				return graphFocus.FocalGraphVertexObjects;
			}
			
		}
		virtual internal sbyte FocalGraphVertexClass
		{
			get
			{
				return focalGraphVertexClass;
			}
			
		}
		private sbyte focalGraphVertexClass;
		private GraphFocus graphFocus;
		
		
		private void  InitBlock()
		{
			graphFocus = createGraphFocusVoid();
		}
		internal GraphFocusConfiguration(sbyte focalGraphVertexClass)
		{
			InitBlock();
			this.focalGraphVertexClass = focalGraphVertexClass;
		}
		/// <summary>
		/// Returns null while unfocused, because the void focus never sets its array.
		/// </summary>
		internal virtual IGraphVertex[] focus()
		{
			return graphFocus.FocalGraphVertexObjects;
		}
		internal virtual void  focus(IGraphVertex focalGraphVertexObject)
		{
			graphFocus = createGraphFocus(focalGraphVertexObject);
		}
		internal virtual void  focus(IGraphVertex[] focalGraphVertexObjects)
		{
			graphFocus = createGraphFocus(focalGraphVertexObjects);
		}
		internal virtual void  defocus()
		{
			graphFocus = createGraphFocusVoid();
		}
		internal virtual bool hasFocus()
		{
			return graphFocus.hasFocus();
		}
		internal virtual bool hasNoFocus()
		{
			return graphFocus.hasNoFocus();
		}
		private GraphFocus createGraphFocus(IGraphVertex focalGraphVertexObject)
		{
			return new GraphFocus(focalGraphVertexObject);
		}
		private GraphFocus createGraphFocus(IGraphVertex[] focalGraphVertexObjects)
		{
			return new GraphFocus(focalGraphVertexObjects);
		}
		private GraphFocusVoid createGraphFocusVoid()
		{
			return new GraphFocusVoid();
		}
	}
}
