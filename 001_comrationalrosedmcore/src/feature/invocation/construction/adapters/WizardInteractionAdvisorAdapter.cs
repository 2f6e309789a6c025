/*
 * Extends the advisor adapter with a commit that takes a status callback: the callback is wrapped
 * in a StatusCallbackAdapter and passed to the wizard advisor's own commit, and that result is
 * returned. The parameterless commit and abort are inherited and forward to the same advisor.
 */
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
using IStatusCallback = com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary> Adapts a model store object (WizardInteractionAdvisor within the transitory
	/// model store object) to a model store interface adapter (this class).
	/// 
	/// </summary>
	public class WizardInteractionAdvisorAdapter:AdvisorAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction
	{

        /// <summary>
        /// The constructor passes a wizard advisor to the base class, so this cast of the inherited
        /// field gets it back.
        /// </summary>
        private IWizardInteractionAdvisor WizardInteractionAdvisor
		{
			get
			{
				return (IWizardInteractionAdvisor) advisor;
			}
			
		}
		
		public WizardInteractionAdvisorAdapter(IWizardInteractionAdvisor wizardInteractionAdvisor):base(wizardInteractionAdvisor)
		{
		}
		
		public virtual bool commit(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback)
		{
			return WizardInteractionAdvisor.commit(new StatusCallbackAdapter(statusCallback));
		}
	}
}
