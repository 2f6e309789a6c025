using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a common base class service for a set of Forward/Reverse Engineering
	/// Wizard implementations for state information or, furthermore, modifying the state.
	/// </summary>
	public interface IDMEngineerWizardInteraction : IWizardInteraction, IInteraction
	{
		bool abort();
		bool commit();
		bool commit(IStatusCallback statusCallback);
		/// <summary>
		/// The target uses a method pair here instead of a property. querySupportedTargets returns
		/// the targets on offer.
		/// </summary>
		ITargetInteraction getTarget();
		void setTarget(ITargetInteraction Target);
		ITargetIterator querySupportedTargets();
	}
}
