/*
 * Pairs an in-memory data model with a persistent DMFactory built from the same store seed, and
 * copies the persistent model's name onto the in-memory model. Printing walks the in-memory model
 * with a visitor, while the start and completion of actions are passed to the persistent side.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	using com.rational.rose.dm.core.feature.invocation.construction;

	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;

	using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
	using IDMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMFactory;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;

	public abstract class DataModelMediator : Mediator
	{
		internal IDataModel transitoryDataModel;
		internal IDMFactory persistentDataModel;

		internal DataModelMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel):base(persistentModelStoreSeed)
		{
			this.persistentDataModel = createPersistentDataModel(persistentModelStoreSeed);
			this.transitoryDataModel = transitoryDataModel;
			this.transitoryDataModel.ModelName = persistentDataModel.ModelName;
		}

		/// <summary>
		/// Delegates to createDMFactory, so each mediator gets its own new DMFactory.
		/// </summary>
		private IDMFactory createPersistentDataModel(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			return createDMFactory(persistentModelStoreSeed);
		}

		private IDMFactory createDMFactory(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			return new DMFactory(persistentModelStoreSeed);
		}

		private IDataModelDependentFirstVisitor createDataModelTransitoryPersistentGuardianFirstPrintingVisitor()
		{
			return new DataModelTransitoryPersistentGuardianFirstPrintingVisitor();
		}

		private IDataModelDependentFirstVisitor createDataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor()
		{
			return new DataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor();
		}

		/// <summary>
		/// Requires the transitory model to also implement IDataModelVisitorAcceptor; otherwise the
		/// cast throws InvalidCastException.
		/// </summary>
		internal virtual void outputDataModel()
		{
			((IDataModelVisitorAcceptor)transitoryDataModel).accept(createDataModelTransitoryPersistentGuardianFirstPrintingVisitor());
		}

		/// <summary>
		/// Forwards to the persistent factory without touching the transitory model; completeAction
		/// below forwards the same way.
		/// </summary>
		internal virtual void startAction()
		{
			persistentDataModel.startAction();
		}

		internal virtual void completeAction()
		{
			persistentDataModel.completeAction();
		}
	}
}
