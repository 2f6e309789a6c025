using System;
using System.Xml ;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.xml
{
	
	/// <summary>  The vertex handler interface provides the functionality for 
    ///  handling a current vertex, defining how the xml element 
    ///  generated from the vertex should be given its attributes and also
    ///  provides functionality for handling an adjacent vertex, defining how 
    ///  the attribute for an xml element should be generated.
    /// 
    /// </summary>
	public interface IVertexHandler
	{
		
		/// <summary> Handles the current vertex, given the vertextype for a vertex and the 
        /// xml element generated from that current vertex.
        /// </summary>
		void  handleCurrentVertex(System.String vertexType, XmlElement element);
		
		/// <summary> Handles the current vertex, given the adjacent vertextype for the given
        /// the current vertex and the xml element of the current vertex.
        ///  
        /// </summary>
		void  handleAdjacentVertex(System.String adjacentVertexType, XmlElement currentVertexElement);

	}
}
