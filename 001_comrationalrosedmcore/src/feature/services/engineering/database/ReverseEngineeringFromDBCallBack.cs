/*
 * Passes reverse-engineering progress and log messages on to an AbstractSubEngineeringServices
 * instance. update and updateWithMessage go to the service's status methods, which add the feature
 * identification before calling the status callback. writeLogMessage goes to the service's user
 * interaction connection. The constructor reads the wizard target's data source and the service's
 * connection once.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using REAL = System.Double;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	
	/// <summary> Reports the progress and log messages of reverse engineering from a db
	/// to the engineering services.
	/// 
	/// </summary>
	public class ReverseEngineeringFromDBCallBack:IReverseEngineeringFromDBCallBack
	{
		
		// -----------------------------------------------------------------------------------
		// Implementation
		// -----------------------------------------------------------------------------------
		// Private Fields
		// -----------------------------------------------------------------------------------
		
		private com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection;
		private System.String connectionString = "";
		private AbstractSubEngineeringServices service = null;
		private com.rational.rose.dm.core.feature.invocation.construction.IEngineeringWizardInteraction wizard;
		
		public ReverseEngineeringFromDBCallBack(AbstractSubEngineeringServices service, com.rational.rose.dm.core.feature.invocation.construction.IEngineeringWizardInteraction wizard)
		{
			this.service = service;
			this.wizard = wizard;
			
			connectionString = wizard.Target.DataSource;
			
			userInteractionConnection = service.UserInteractionConnection;
		}
		public virtual void  update(int percentComplete)
		{
			service.update(percentComplete);
		}
		/// <summary>
		/// A null parameter array becomes a single empty string before forwarding, which matches
		/// the check the service itself makes.
		/// </summary>
		public virtual void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters)
		{
			if (statusMessageParameters == null)
			{
				System.String[] s = new System.String[]{""};
				service.updateWithMessage(percentComplete, statusMessageIdentity, s);
			}
			else
				service.updateWithMessage(percentComplete, statusMessageIdentity, statusMessageParameters);
		}
		
		/// <summary>
		/// The connection is fetched from the service on every call rather than taken from the
		/// field set in the constructor.
		/// </summary>
		public virtual void  writeLogMessage(System.String message)
		{
			service.UserInteractionConnection.writeLogMessage(message);
		}
	}
}
