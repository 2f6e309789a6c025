/*
 * Adds a selectable target to a committable wizard: querySupportedTargets hands the choices to a
 * consumer, and the chosen ITarget is stored through Target.
 */
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IEngineeringWizardInteraction.
	/// </summary>
	public interface IEngineeringWizardInteraction : IWizardInteractionAdvisor
	{
		ITarget Target
		{
			get;
			set;
		}

		ITargetEnumerable querySupportedTargets();
	}
}
