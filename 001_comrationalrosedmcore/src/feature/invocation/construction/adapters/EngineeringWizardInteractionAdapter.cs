/*
 * Adapts an engineering wizard interaction to IDMEngineerWizardInteraction, translating targets
 * between the advisor and ITargetInteraction. getTarget wraps the advisor's target in a new
 * TargetInteractionAdapter, and setTarget unwraps one again. querySupportedTargets wraps the
 * advisor's result in a TargetIterator.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	/// <summary> The Data Modeler's implementation of IDMEngineerWizardInteraction
	/// <P>
	/// Date: Apr/9/2003
	/// </summary>
	
	/// <version>  1.0
	/// </version>
	public class EngineeringWizardInteractionAdapter:WizardInteractionAdvisorAdapter, IDMEngineerWizardInteraction
	{
		private IEngineeringWizardInteraction EngineeringWizardInteraction
		{
			get
			{
				return ((IEngineeringWizardInteraction) advisor);
			}
			
		}
		
		
		public EngineeringWizardInteractionAdapter(IEngineeringWizardInteraction engineeringWizardInteraction):base(engineeringWizardInteraction)
		{
		}

		public virtual ITargetInteraction getTarget()
		{
			return new TargetInteractionAdapter(EngineeringWizardInteraction.Target);
		}
		
		public virtual void  setTarget(ITargetInteraction targetInteraction)
		{
			// The cast accepts only TargetInteractionAdapter: other implementations throw
			// InvalidCastException, and a null argument throws NullReferenceException when .Target
			// is read.
			EngineeringWizardInteraction.Target = ((TargetInteractionAdapter) targetInteraction).Target;
		}
		
		public virtual ITargetIterator querySupportedTargets()
		{
			// The advisor's result goes straight into a new TargetIterator on every call.
			return new TargetIterator(EngineeringWizardInteraction.querySupportedTargets());
		}
	}
}
