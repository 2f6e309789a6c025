/*
 * Turns the data model's focal schema into object-model content under the persistent object
 * model's root package, through a GUI interactor handed to the user interaction connection. The
 * execute method brackets the work between startAction and completeAction on the persistent object
 * model. External event handling on that model's controller is switched off for the whole span and
 * back on at the end. The data model is committed only when a schema has focus and the
 * transformation call has returned.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using DataModelFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DataModelFactory;
	using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
	using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	using IInteractionEventController = com.rational.rose.dm.core.feature.invocation.construction.IInteractionEventController;
	using DataModelToObjectModelGUIInteractor = com.rational.rose.dm.core.feature.services.transformation.interaction.DataModelToObjectModelGUIInteractor;
	using IOMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMFactory;
	using IOMPackage = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage;

	internal class DataModelToObjectModelTransformationExecutive:AbstractTransformationExecutive, IFeatureExecutive
	{
        internal DataModelToObjectModelTransformationExecutive(TransformationAndSynchronizationServices transformationAndSynchronizationServices)
            : base(transformationAndSynchronizationServices)
        { }

		public virtual void  execute()
            {
				IDataModel dataModel = transformationAndSynchronizationServices.DataModel;
				IUserInteractionConnection userInteractionConnection = transformationAndSynchronizationServices.UserInteractionConnection;

				IOMFactory persistentObjectModel = transformationAndSynchronizationServices.PersistentObjectModel;

					// The action is opened before the focus check, so both branches below must
					// close it with completeAction.
					persistentObjectModel.startAction();
                    	IOMPackage rootPackage = persistentObjectModel.RootPackage;

               //for optimization, want to pause drawing for all actions while
                    //transforming object model in this way
                    IInteractionEventController interactionEventController = persistentObjectModel.InteractionEventController;
                    interactionEventController.disableExternalEventHandling();
                    {
						// With no focal schema there is nothing to transform, but the action
						// opened above is still completed in the else branch.
						if(dataModel.schemaHasFocus())
						{
							ISchema schema = dataModel.FocalSchema;

							DataModelToObjectModelGUIInteractor interactor =
                            new DataModelToObjectModelGUIInteractor(rootPackage,schema,transformationAndSynchronizationServices);
							userInteractionConnection.transformToObjectModel(interactor);

                            // The action is completed before the data model is committed, once the
                            // interactor-driven transformation has returned.
                            persistentObjectModel.completeAction();

							transformationAndSynchronizationServices.commitDataModel();
						}
						else 
						{
							persistentObjectModel.completeAction();
						}
                    }
                    // Re-enabled after either branch, pairing with the disable call above.
                    interactionEventController.enableExternalEventHandling();
		}
	}
}
