/*
 * Base for both mediation visitors: resetState, called after each persistent write, calls
 * resetInitialState on the vertex and then CourtesyYield.yieldForRefresh, in that order.
 */
using com.rational.rose;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using CourtesyYield = com.rational.rose.dm.util.CourtesyYield;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	internal abstract class DataModelTransitoryPersistentMediationVisitor : DataModelVisitor
	{
		internal void  resetState(IStateGraphVertex stateGraphVertex)
		{
			stateGraphVertex.resetInitialState();
			CourtesyYield.yieldForRefresh();
		}
	}
}
