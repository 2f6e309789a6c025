using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary>
	/// Abstract engineering executive.
	/// 
	/// @seean IFeatureExecutive
	/// </summary>
	public abstract class AbstractEngineeringExecutive:IFeatureExecutive
	{
        public IDataModel DataModel
        {
			get
			{
				return service.DataModel;
			}

		}

        public IUserInteractionConnection UserInteractionConnection
        {
			get
			{
				return service.UserInteractionConnection;
			}

		}
		
		/// <summary> Abort the data model.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.abortDataModel">
		/// </seetype>
		public void  abortDataModel()
		{
			service.abortDataModel();
		}
				
		/// <summary> Execute the feature.
		/// 
		/// </summary>
		/// <seeno IFeatureExecutive.execute">
		/// </seeno>
		public abstract void  execute();
		
		/// <summary> Commit the data model.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.commitDataModel">
		/// </seetype>
		public void  commitDataModel()
		{
			service.commitDataModel();
		}
		
        /// <summary>
        /// Set once by setfailed and never cleared on this instance.
        /// </summary>
        private bool failed = false;
		
		/// <summary> Abstract engineering executive constructor
		/// 
		/// </summary>
		internal AbstractEngineeringExecutive(EngineeringServices service)
		{
			// Every data model and user-interaction call is passed through to this service.
			this.service = service;
		}
        private EngineeringServices service;

        public void setfailed()
        {
            failed = true;
        }

        public bool getfailed()
        {
            return failed;
        }
	}
}
