namespace com.rational.rose.dm.core.feature.services {
	/*<font face="Verdana" color="#428193"><b>AbstractCrossModelFeatureService Class</b></font>
	<pre><font face="Verdana" color="#05057D">abstract implementation of services provided by an one view one syn session</font></pre> 
	*
	*<DL>
	<nobr><DT><B>Public Methods:</B></nobr>
	<nobr><DD>None</nobr>
	</DL>
	<HR>
	*/
	public abstract class AbstractCrossModelFeatureService : AbstractFeatureService
	{
		virtual protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel TransitoryDataModel
		{
			get
			{
				// This is read through the connection on every access, so it follows whatever
				// transitory model the connection holds at that moment.
				return modelStoreDataModelConnection.TransitoryDataModel;
			}
			
		}
		virtual protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel.IObjectModel TransitoryObjectModel
		{
			get
			{
				// This is read the same way as TransitoryDataModel, here from the object model
				// connection.
				return modelStoreObjectModelConnection.TransitoryObjectModel;
			}
			
		}
		
		/*
		* Constructs a AbstractCrossModelFeatureService.
		*
		* |return: constructed new AbstractCrossModelFeatureService object
		*
		*/
		
		/// <summary>Constructs the CrossModelFeatureService object, applying the given Model
		/// Store DataModel and ObjectModel Connections and User Interaction
		/// Connection.
		/// </summary>
		protected internal AbstractCrossModelFeatureService(com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection modelStoreDataModelConnection, com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreObjectModelConnection modelStoreObjectModelConnection, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection):base(userInteractionConnection)
		{
			// Both connections are stored unchecked; a null one fails only when its transitory
			// model or commit and abort methods are used.
			this.modelStoreDataModelConnection = modelStoreDataModelConnection;
			this.modelStoreObjectModelConnection = modelStoreObjectModelConnection;
		}
		
		/// <summary>The Model Store DataModel Connection through which this CrossModel FeatureService
		/// accomplishes its interactions with the Model Store.
		/// </summary>
		protected internal com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection modelStoreDataModelConnection;
		
		/// <summary>The Model Store ObjectModel Connection through which this CrossModel FeatureService
		/// accomplishes its interactions with the Model Store.
		/// </summary>
		protected internal com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreObjectModelConnection modelStoreObjectModelConnection;
	}
}
