namespace com.rational.rose.dm.core.collaboration.model.core.@extension.xml
{
	
	using IDataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex;
	using IDataGraphVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor;
	
	/// <summary> This class is the intermediary between the Depth First Post Order 
	/// Graph Traversal and the XML DOM Generation. It simply takes a 
	/// graph vertex to be written, and delegates it to the DOM Document,
	/// together with the state, and generatable attributes of the given
	/// object.
	/// 
	/// </summary>
	public class XmlVisitor:IDataGraphVisitor
	{
		/// <summary>
		/// Keeps a reference to the writer that every visited vertex is passed to.
		/// </summary>
		private void  InitBlock(XmlWriter xw)
		{
			this.xw = xw;
		}
		private XmlWriter xw;
		
		// The constructor of this visitor is internal 
		internal XmlVisitor(XmlWriter xw)
		{
			InitBlock(xw);
		}
		
		/// <summary>
		/// The traversal calls this once for each vertex, in post order. All of the document
		/// building happens in XmlWriter.addVertex.
		/// </summary>
		public virtual void  visit(IDataGraphVertex dataGraphVertex)
		{
			addVertex(dataGraphVertex);
		}
		
		protected internal virtual void  addVertex(IDataGraphVertex dataGraphVertex)
		{
			xw.addVertex(dataGraphVertex);
		}
	}
}
