namespace com.rational.rose.dm.core.feature.services.engineering{
	/// <summary>
	/// Base for sub-services. It forwards model, transaction, failure and progress calls to the
	/// owning executive and status callback.
	/// </summary>
	public class AbstractSubEngineeringServices{
		private com.rational.rose.dm.core.feature.invocation.construction.IStatusCallback statusCallback;
		private AbstractEngineeringExecutive executive;
		private int featureIdentification;
		
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel DataModel
		{
			get
			{
				return executive.DataModel;
			}
			
		}
		public virtual com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection UserInteractionConnection
		{
			get
			{
				return executive.UserInteractionConnection;
			}
			
		}
		
		public AbstractSubEngineeringServices(AbstractEngineeringExecutive executive, com.rational.rose.dm.core.feature.invocation.construction.IStatusCallback statusCallback, int featureIdentification)
		{
			this.statusCallback = statusCallback;
			this.featureIdentification = featureIdentification;
			
			this.executive = executive;
		}
		
		/// <summary> a convenience function to abort the datamodel transaction for sub services
		/// 
		/// </summary>
		public void  abortDataModel()
		{
			executive.abortDataModel();
		}
		
		/// <summary> a convenience function to commit the model to the store for sub services
		/// 
		/// </summary>
		public void  commitDataModel()
		{
			executive.commitDataModel();
		}
		
		/// <summary> a convenience function used to update Rose Analyser GUI for a sub service
		/// 
		/// </summary>
		/// <param name="percentComplete">
		/// </param>
		public void  update(int percentComplete)
		{
			statusCallback.update(percentComplete);
		}
		
		/// <summary> a convenience function used to update Rose Analyser GUI for a sub service
		/// 
		/// </summary>
		/// <param name="percentComplete">
		/// </param>
		/// <param name="statusMessageIdentity">
		/// </param>
		/// <param name="statusMessageParameters">
		/// </param>
		public void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters)
		{
			// A null parameter list is sent on as a one-element array holding "", so the status
			// callback always gets an array.
			if (statusMessageParameters == null)
			{
				System.String[] s = new System.String[]{""};
				statusCallback.updateWithMessage(percentComplete, featureIdentification, statusMessageIdentity, s);
			}
			else
				statusCallback.updateWithMessage(percentComplete, featureIdentification, statusMessageIdentity, statusMessageParameters);
		}
		
		/// <summary> set the fail flag to true
		/// 
		/// </summary>
		public virtual void  setfailed()
		{
			executive.setfailed();
		}
		
		/// <summary> get the status of the fail flag
		/// 
		/// </summary>
		/// <returns>
		/// </returns>
		public virtual bool getfailed()
		{
			return executive.getfailed();
		}
	}
}
