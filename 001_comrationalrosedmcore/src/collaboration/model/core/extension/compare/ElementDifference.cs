using System;
namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	/// Base of the differences of one model element between the model (source) and the
	/// database (target); it reads the comparison options from the compare wizard.
	/// </summary>
	public abstract class ElementDifference
	{
		protected internal com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction;
		
		/// <summary>
		/// True when the user asked to compare comments as well.
		/// </summary>
		public virtual bool CommentsIncluded
		{
			get
			{
				return wizardInteraction != null && wizardInteraction.hasCommentsIncluded();
			}
			
		}
		
		protected internal ElementDifference(com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction)
		{
			this.wizardInteraction = wizardInteraction;
		}
	}
}
