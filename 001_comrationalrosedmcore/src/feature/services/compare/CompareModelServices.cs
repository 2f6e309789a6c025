/*
 * Provides compare services on top of the transformation and synchronization services. Building
 * one therefore refreshes the transitory model store from the persistent store through the base
 * constructor. The service also hands out the executive that compares the data model with the
 * object model.
 */
namespace com.rational.rose.dm.core.feature.services.compare {
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel;
	using IFeatureExecutive =  com.rational.rose.dm.core.feature.services.IFeatureExecutive;
	using TransformationAndSynchronizationServices = com.rational.rose.dm.core.feature.services.transformation.TransformationAndSynchronizationServices;
	
	public class CompareModelServices:com.rational.rose.dm.core.feature.services.transformation.TransformationAndSynchronizationServices,
		com.rational.rose.dm.core.feature.services.compare.ICompareModelServices,
		com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices {
		
		/// <summary>
		/// Holds the same data model connection that the base class stores, exposed here as a
		/// public field.
		/// </summary>
		public com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_modelStoreDataModelConnection;

        public CompareModelServices(com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection modelStoreDataModelConnection, com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreObjectModelConnection modelStoreObjectModelConnection, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
            : base(modelStoreDataModelConnection, modelStoreObjectModelConnection, userInteractionConnection)
        {
            m_modelStoreDataModelConnection = modelStoreDataModelConnection;
        }
		
		/// <summary>
		/// Each call returns a new CompareModelExecutive bound to this service, which reads its
		/// data model, persistent object model and user interaction connection from here.
		/// </summary>
		public virtual IFeatureExecutive createCompareDM2OMExecutive()
		{
			return new CompareModelExecutive(this);
		}
	}
}
