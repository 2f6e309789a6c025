using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction;


namespace com.rational.rose.dm.core.feature.services.compare {
	/// <summary> 
	/// Provides management of compares between a database and an object model
	/// as well as the update of <process>database entity<process> data in
	/// DDL Script files.
	/// </summary>
	public class CompareServices : AbstractDataModelFeatureService, ICompareServices {

		/// <summary>
		/// Exposes the transitory data model, which the constructor refreshes from the persistent
		/// store.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel DataModel {
			get {
				return TransitoryDataModel;
			}
		}

		public virtual IUserInteractionConnection UserInteractionConnection {
			get {
				return userInteractionConnection;
			}
		}

		/// <summary>
		/// Constructs a compare instance with the relevant fully qualified
		/// <process>view</process> and
		/// <context>user interaction</context>.	
		///	 
		/// </summary>
		/// <param name="modelStoreDataModelConnection">modelStoreDataModelConnection</param>
		/// <param name="userInteractionConnection">userInteractionConnection</param>
		public CompareServices(IModelStoreDataModelConnection modelStoreDataModelConnection, IUserInteractionConnection userInteractionConnection) : base(modelStoreDataModelConnection, userInteractionConnection) {
			// The refresh runs at construction so the first compare works on the persisted model,
			// not stale transitory content.
			this.modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
		}

		/// <summary>
		/// Invokes create compare database executive.
		/// This method attempts to create an executive that sychronizes
		/// the data model with a database.  The executive is a configured 
		/// arrangement of the relevant infrastructure services.
		/// 
		/// </summary>
		public virtual IFeatureExecutive createCompareDatabaseExecutive() {

			// The database and DDL compares both use the same CompareExecutive; the source kind
			// comes from the wizard, not from this factory.
			return new CompareExecutive(this);
		}

		/// <summary>
		/// Invokes create compare DDL executive.  This method attempts
		/// to create an executive that sychronizes the data model with
		/// a database.  The executive is a configured arrangement of the 
		/// relevant infrastructure services & calls.
		/// 
		/// </summary>
		public virtual IFeatureExecutive createCompareDDLExecutive() {

			return new CompareExecutive(this);
		}

		/// <summary>
		/// Each call creates a new disconnected model, so edits on it do not reach the transitory
		/// store until committed through it.
		/// </summary>
		public override IDataModel getTransitoryDisconnectedDataModel() {
			return modelStoreDataModelConnection.createDisconnectedTransitoryDataModel();
		}

		public virtual void abortDataModel() {
			modelStoreDataModelConnection.abortTransitoryModelStore();
		}

		/// <summary>
		/// Commit and abort act on the shared transitory store and so affect every user of this
		/// connection.
		/// </summary>
		public virtual void commitDataModel() {
			modelStoreDataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		}
	} // end class
} // end namespace
