namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	// Note that the data qualifier in this type name is meant to indicate a particular
	// class of graphs, and is not related to the data-inflected methods (or accessors)
	// it declares:
	public interface IDataGraph:IStateGraph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IAcceptGraphBuilder, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IStateGraphVisitorAcceptor
	{
		/// <summary>
		/// Each vertex is handed to the vehicle's startTraversal as the traversal reaches it.
		/// </summary>
		void traverseGraph(IDataGraphVehicle dataGraphVehicle);
	}
}
