using System;
namespace com.rational.rose.dm.core.collaboration.model.core.@extension.xml
{
	
	/// <summary> Some basic exceptions that are used for the generation of the 
	/// generic Document Object Model of the graph
	/// 
	/// </summary>
	public class VertexHandlerBadNestingHierarchyException:System.SystemException
	{
	}
}
