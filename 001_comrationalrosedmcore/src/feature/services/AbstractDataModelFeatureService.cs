namespace com.rational.rose.dm.core.feature.services
{
	/*<font face="Verdana" color="#428193"><b>AbstractDataModelFeatureService Class</b></font>
	<pre><font face="Verdana" color="#05057D">abstract implementation of services provided by an:
	Engineering Session, larval Transformation Session, etc One view syn and data
	</font></pre> 
	*
	*<DL>
	<nobr><DT><B>Public Methods:</B></nobr>
	<nobr><DD><A HREF="#getTransitoryDisconnectedDataModel()">com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel getTransitoryDisconnectedDataModel()</A></nobr>
	</DL>
	<HR>
	*/

	public abstract class AbstractDataModelFeatureService:AbstractFeatureService
	{
		virtual protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel TransitoryDataModel
		{
			get
			{
				// This is read through the connection on every access rather than cached, so it
				// reflects whatever model the connection holds at that moment.
				return modelStoreDataModelConnection.TransitoryDataModel;
			}
			
		}

		/*
		* Constructs a AbstractDataModelFeatureService.
		*
		* |return: constructed new AbstractDataModelFeatureService object
		*
		*/

		/// <summary>  Constructs the DataModelFeatureService object, applying the given Model
		/// Store DataModel Connection and User Interaction Connection.
		/// </summary>
		protected internal AbstractDataModelFeatureService(com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection modelStoreDataModelConnection, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection):base(userInteractionConnection)
		{
			// The connection is stored unchecked; a null value only fails when TransitoryDataModel
			// or getTransitoryDisconnectedDataModel is called.
			this.modelStoreDataModelConnection = modelStoreDataModelConnection;
		}

		/// <summary>  The Model Store DataModel Connection through which this Data Model
		/// FeatureService accomplishes its interactions with the Model Store.
		/// </summary>
		protected internal com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection modelStoreDataModelConnection;

		/// <summary>  Returns a disconnected transitory data model for the calling session.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel getTransitoryDisconnectedDataModel()
		{
			// Each call asks the connection to create a model, so callers that call this twice may
			// not get the same instance back.
			return modelStoreDataModelConnection.createDisconnectedTransitoryDataModel();
		}
	}
}
