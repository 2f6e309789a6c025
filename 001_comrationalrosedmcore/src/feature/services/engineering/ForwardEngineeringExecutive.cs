using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary>
	/// To support invocation of forward engineering.
	/// 
	/// @seean IFeatureExecutive
	/// </summary>
	public class ForwardEngineeringExecutive:AbstractEngineeringExecutive
	{
        public virtual IDatabase CurrentDatabase
        {
			get
			{
				return this.database;
			}

		}
		private IDatabase database;
		
		/// <summary> Forward engineering executive constructor.
		/// 
		/// </summary>
		/// <seetype cref="EngineeringServices.createForwardEngineeringExecutive">
		/// </seetype>
		internal ForwardEngineeringExecutive(EngineeringServices service):base(service)
		{
		}
		
		/// <summary> Execute the forward engineering feature.
		/// 
		/// </summary>
		/// <seetype cref="IEngineeringServices.createForwardEngineeringExecutive">
		/// </seetype>
		public override void  execute()
		{
			// One wizard is run for each database that holds focal elements; an empty array runs
			// none.
			IDatabase[] databases = DataModel.DatabasesContainingFocalElements;
			
			for (int i = 0; i < databases.Length; i++)
			{
				// CurrentDatabase is set before the interaction is built, so the wizard sees the
				// database for this pass.
				this.database = databases[i];
				ForwardEngineeringWizardInteraction interaction = new ForwardEngineeringWizardInteraction(this);
                interaction.Target = new Target(Target.getNameByID(this.database.DatabaseType));
				UserInteractionConnection.forwardEngineer(interaction);
			}
		}
	}
}
