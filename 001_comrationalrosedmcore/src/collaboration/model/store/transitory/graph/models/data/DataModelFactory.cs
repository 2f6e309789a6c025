/*
 * Builds data models that all receive the void unique identity and void traceability link this
 * factory creates once in InitBlock, plus the statePool inherited from the base factory. The
 * seeded overload also builds a graph configuration from the transitory store seed and returns the
 * model's DataModelInterface. The plain overload returns the DataModel itself.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public class DataModelFactory:StateGraphFactory, IDataModelFactory
	{
		private void  InitBlock()
		{
			voidUniqueIdentity = createVoidUniqueIdentity();
			voidTraceabilityLink = createVoidTraceabilityLink();
		}
		
		private IUniqueIdentity voidUniqueIdentity;
		private ITraceabilityLink voidTraceabilityLink;
		public DataModelFactory():base()
		{
			InitBlock();
		}
		public virtual IDataModel createDataModel()
		{
			return new DataModel(voidUniqueIdentity, voidTraceabilityLink, statePool);
		}
		public virtual IDataModel createDataModel(com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new DataModel(voidUniqueIdentity, voidTraceabilityLink, statePool, createGraphConfiguration(transitoryModelStoreSeed)).DataModelInterface;
		}
		private IUniqueIdentity createVoidUniqueIdentity()
		{
			return UniqueIdentityFactory.createUniqueIdentity();
		}
		
		private ITraceabilityLink createVoidTraceabilityLink()
		{
			return TraceabilityLinkFactory.createTraceabilityLink();
		}
	}
}
