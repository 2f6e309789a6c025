namespace com.rational.rose.dm.core.collaboration.model.core.@extension.xml
{
	
	using IDirectedGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex;
	using AbstractHashMap = com.rational.rose.dm.util.collections.AbstractHashMap;
	
	/// <summary> This class extends the hashtable class to provide necessary storage
	/// between mangled names used for XML element representation and 
	/// original name and reference of a given object.
	/// </summary>
	internal class NameVertexMap:AbstractHashMap
	{
		
		/// <summary>
		/// Returns null for an unknown name. The cast fails if the stored value is not an
		/// IDirectedGraphVertex.
		/// </summary>
		public virtual IDirectedGraphVertex get(System.String strName)
		{
			return (IDirectedGraphVertex) hashtable[strName];
		}
		
		public virtual IDirectedGraphVertex put(System.String strName, IDirectedGraphVertex directedGraphVertex)
		{
			return (IDirectedGraphVertex) SupportClass.PutElement(hashtable, strName, directedGraphVertex);
		}
		
		public virtual bool containsKey(System.String strName)
		{
			return hashtable.ContainsKey(strName);
		}
		
		/// <summary>
		/// Hashtable.Contains checks keys, not values, so here the vertex is looked up among the
		/// stored values.
		/// </summary>
		public virtual bool contains(IDirectedGraphVertex directedGraphVertex)
		{
			return hashtable.ContainsValue(directedGraphVertex);
		}
	}
}
