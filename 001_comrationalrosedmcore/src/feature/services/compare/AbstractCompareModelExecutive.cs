/*
 * Base for executives that run against a CompareModelServices session, with the same shape as
 * AbstractCompareExecutive for that service type. Subclasses supply execute. DataModel,
 * UserInteractionConnection, abortDataModel and commitDataModel delegate to the service. update
 * and updateWithMessage forward to the status callback together with the feature ID. A private
 * failed flag records failure, and getfailed reports it.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.compare {
	
	using IFeatureExecutive = com.rational.rose.dm.core.feature.services.IFeatureExecutive;
	
	/*<font face="Verdana" color="#428193"><b>AbstractCompareModelExecutive Class</b></font>
	<pre><font face="Verdana" color="#05057D">Abstract Executive class of Compare services </font></pre> 
	*/
	
	/// <summary>A superclass of all executive classes that provide implementations of Compare services.  It defined common
	/// fields and behavior across all operations.
	/// </summary>
	public abstract class AbstractCompareModelExecutive:IFeatureExecutive {
		virtual public com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel DataModel
		{
			get
			{
				return service.DataModel;
			}
			
		}
		virtual public com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection UserInteractionConnection
		{
			get
			{
				return service.UserInteractionConnection;
			}
			
		}
		
		/*
		* Constructs an AbstractCompareModelExecutive.
		*
		* |return: constructed new AbstractCompareModelExecutive object
		*
		*/

		/// <summary> constructor </summary>
        internal AbstractCompareModelExecutive(CompareModelServices service)
        {
            // The one-argument constructor sets only the service, leaving statusCallback null and
            // featureIdentification zero. update and updateWithMessage can therefore be used only
            // on executives built with the three-argument constructor.
            this.service = null;
            this.statusCallback = null;
            this.failed = false;
			this.service = service;
		}


        internal AbstractCompareModelExecutive(CompareModelServices service, com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback, int featureIdentification)
        {
            this.service = null;
            this.statusCallback = null;
            this.failed = false;
			this.service = service;
			this.statusCallback = statusCallback;
			this.featureIdentification = featureIdentification;
		}
		
		protected internal CompareModelServices service = null;
		protected internal com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback = null;
		/// <summary>
		/// Starts false in both constructors and only setfailed changes it, so it can only go from
		/// false to true.
		/// </summary>
		private bool failed = false;
		protected internal int featureIdentification;
		public abstract void  execute();
		
		public  void  abortDataModel()
		{
			service.abortDataModel();
		}
		
		public  void  commitDataModel()
		{
			service.commitDataModel();
		}
		
		public  void  setfailed()
		{
			failed = true;
		}
		
		public  bool getfailed()
		{
			return failed;
		}
		
		public  void  update(int percentComplete)
		{
			statusCallback.update(percentComplete);
		}
		
		public  void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters)
		{
			// A null parameter array becomes a one-element array holding an empty string before
			// the callback is invoked, and the message is tagged with featureIdentification.
			if (statusMessageParameters == null)
			{
				System.String[] dummyMessageParameters = new System.String[1];
				dummyMessageParameters[0] = "";
				statusCallback.updateWithMessage(percentComplete, featureIdentification, statusMessageIdentity, dummyMessageParameters);
			}
			else
				statusCallback.updateWithMessage(percentComplete, featureIdentification, statusMessageIdentity, statusMessageParameters);
		}
	}
}
