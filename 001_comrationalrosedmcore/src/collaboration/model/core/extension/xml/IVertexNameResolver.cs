using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.xml
{
	
	/// <summary> VertexNameResolver interface is meant to be implemented by individual strategies that will be applicable
    /// for any vertextype.
    /// 
    /// </summary>

	public interface IVertexNameResolver
	{
		
		/// <summary> Returns the name for any given DataGraphVertex.
        /// 
        /// @param dataGraphVertex DataGraphVertex
        /// 
        /// </summary>
		System.String getVertexName(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex dataGraphVertex);
	}
}
