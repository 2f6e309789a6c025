using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary> To support an invocation of the reverse engineering feature.
	/// 
	/// @seean IFeatureExecutive
	/// </summary>
	public class ReverseEngineeringExecutive:AbstractEngineeringExecutive
	{
		
		/// <summary> Reverse engineering executive constructor.
		/// 
		/// </summary>
		internal ReverseEngineeringExecutive(EngineeringServices service):base(service)
		{
		}
		
		/// <summary> Execute the reverse engineering executive.
		/// 
		/// </summary>
		/// <seetype cref="EngineeringServices.createReverseEngineeringExecutive"/>
		public override void  execute()
		{
			// All reverse engineering work is handed to the user-interaction connection through
			// the wizard.
			UserInteractionConnection.reverseEngineer(new ReverseEngineeringWizardInteraction(this));
		}
	}
}
