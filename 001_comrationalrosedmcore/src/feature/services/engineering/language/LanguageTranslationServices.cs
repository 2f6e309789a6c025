/*
 * Language-feature engineering service that creates the executives for reverse engineering from
 * DDL and for forward engineering of a database to DDL. It passes itself to each new executive.
 * The forward executive uses it for progress messages, failure marking and its data model.
 */
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.collaboration.model;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;


namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	public class LanguageTranslationServices:AbstractSubEngineeringServices, ILanguageTranslationServices
	{
		/// <summary>
		/// Registers this service under the language feature ID with the given executive and status
		/// callback.
		/// </summary>
		public LanguageTranslationServices(AbstractEngineeringExecutive executive, IStatusCallback statusCallback):base(executive, statusCallback, FeatureID_Fields.languageFeature)
		{
		}
		
		public virtual IFeatureExecutive createDdlReverseEngineeringExecutive(IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction)
		{
			return new DdlReverseEngineeringExecutive(this, reverseEngineeringWizardInteraction);
		}
		
		public virtual IFeatureExecutive createForwardEngineeringExecutive(IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction, IDatabase database)
		{
			return new ForwardEngineeringExecutive(this, forwardEngineeringWizardInteraction, database);
		}
	}
}
