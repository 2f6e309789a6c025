using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary>
	/// Engineering services.
	/// To support the engineering sdk.
	/// </summary>
	public class EngineeringServices:AbstractDataModelFeatureService, IEngineeringServices
	{
        public virtual IDataModel DataModel
        {
			get
			{
				return TransitoryDataModel;
			}

		}

        public virtual IUserInteractionConnection UserInteractionConnection
        {
			get
			{
				return userInteractionConnection;
			}

		}

		/// <summary> Engineering services constructor.
		/// 
		/// </summary>
        public EngineeringServices(IModelStoreDataModelConnection modelStoreDataModelConnection, IUserInteractionConnection userInteractionConnection)
            : base(
            modelStoreDataModelConnection, userInteractionConnection)
		{
			
			//
			// Copy from the persistent model store to the transitory model store.
			//
			this.modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
		}
		
		/// <summary> Setup a reverse engineering executive.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.createReverseEngineeringExecutive">
		/// </seetype>
		public virtual IFeatureExecutive createReverseEngineeringExecutive()
		{
			return new ReverseEngineeringExecutive(this);
		}
		
		/// <summary> Setup a forward engineering executive.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.createForwardEngineeringExecutive">
		/// </seetype>
		public virtual IFeatureExecutive createForwardEngineeringExecutive()
		{
			return new ForwardEngineeringExecutive(this);
		}
		
		/// <summary> Abort the data model.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.abortDataModel">
		/// </seetype>
		public virtual void  abortDataModel()
		{
			modelStoreDataModelConnection.abortTransitoryModelStore();
		}
		
		/// <summary> Abort the disconnected data model.
		/// 
		/// </summary>
		public virtual void  abortDisconnectedDataModel()
		{
			modelStoreDataModelConnection.abortTransitoryModelStore();
		}
		
		/// <summary> Commit the data model.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.commitDataModel">
		/// </seetype>
		public virtual void  commitDataModel()
		{
			// Commit copies the transitory store back to the persistent store; abort discards it.
			modelStoreDataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		}
	}
}
