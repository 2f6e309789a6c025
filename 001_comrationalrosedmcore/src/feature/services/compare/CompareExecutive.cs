using System;

namespace com.rational.rose.dm.core.feature.services.compare {

	using IFeatureExecutive = com.rational.rose.dm.core.feature.services.IFeatureExecutive;
	using ICompareWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction;
	using Target = com.rational.rose.dm.core.feature.services.engineering.Target;

	/*<font face="Verdana" color="#428193"><b>CompareExecutive Class</b></font>
	<pre><font face="Verdana" color="#05057D">Executive class of Compare and Sync services </font></pre> 
	*/

	/// <summary>The executive of the compare and synchronization of the focal schema with a
	/// database or a DDL script.  It hands a compare wizard interaction to the user; the wizard
	/// runs the compare (CompareDatabaseExecutive or CompareDDLScriptExecutive) and then the
	/// synchronization (ProcessSyncAction) through that interaction.
	/// </summary>
	public class CompareExecutive : IFeatureExecutive {
		virtual public CompareServices Service
		{
			get
			{
				return service;
			}
		}

		protected internal CompareServices service = null;

		/// <summary>The wizard interaction of the running compare; set by execute.</summary>
		protected internal ICompareWizardInteraction wizardInteraction = null;

		public CompareExecutive(CompareServices service)
		{
			this.service = service;
		}

		/// <summary> Execute the compare and sync feature: the wizard starts on the target of the
		/// focal schema's database.
		/// </summary>
		public virtual void execute()
		{
			CompareWizardInteraction interaction = new CompareWizardInteraction(this);
			wizardInteraction = interaction;
			if (service.DataModel.schemaHasFocus())
				interaction.Target = new Target(Target.getNameByID(service.DataModel.FocalSchema.OwningDatabase.DatabaseType));
			service.UserInteractionConnection.compare(interaction);
		}
	}
}
