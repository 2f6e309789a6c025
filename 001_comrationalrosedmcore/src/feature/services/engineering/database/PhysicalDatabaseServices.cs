namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using REAL = System.Double;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	using IStatusCallback = com.rational.rose.dm.core.feature.invocation.construction.IStatusCallback;
	using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
	using IReverseEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IReverseEngineeringWizardInteraction;
	
	/// <summary> implements the IPhysicalDatabaseServices interface
	/// 
	/// Creates the executive class that performs the physical database services.
	/// 
	/// </summary>
	/// <seealso cref="IPhysicalDatabaseServices">
	/// </seealso>
	/// <seealso cref="PhysicalDatabaseServiceExecutive">
	/// </seealso>
	public class PhysicalDatabaseServices:AbstractSubEngineeringServices, IPhysicalDatabaseServices
	{
		/// <summary> Constructor for the PhysicalDatabaseServices.
		/// 
		/// </summary>
		/// <param name="executive">the engineering executive
		/// </param>
		/// <param name="statusCallback">the status callback
		/// </param>
		public PhysicalDatabaseServices(AbstractEngineeringExecutive executive, IStatusCallback statusCallback):base(executive, statusCallback, FeatureID_Fields.databaseFeature)
		{
		}
		
		//==================================
		// IPhysicalDatabaseServices Methods
		//==================================
		
		/// <summary> createPhysicalDatabaseServiceExecutive create the physical database executive to perform services.
		/// 
		/// </summary>
		/// <returns> the executive as a IFeatureExecutive
		/// </returns>
		public virtual IFeatureExecutive createPhysicalDatabaseServiceExecutive(IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction)
		{
			return new PhysicalDatabaseServiceExecutive(this, reverseEngineeringWizardInteraction);
		}
	}
}
