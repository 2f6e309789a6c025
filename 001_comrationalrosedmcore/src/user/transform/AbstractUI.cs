using com.rational.rose.dm.core.collaboration.interaction.modelElements ;
using com.rational.rose.dm.core.user.foundation;


namespace com.rational.rose.dm.core.user.transform
{
	/// <summary>
	/// Partial abstract base class for <code>DataModelerUserInterface</code> implementations.
	/// </summary>
	public abstract class AbstractUI : IDataModelerUserInterface
	{
		protected internal PropertySheet m_propertySheet;

        /// <summary>
        /// Main method subclasses should implement to display its business UI within
        /// the UDP property sheet.
        /// </summary>
        /// <param name="interactor">object that has been set as the current interactor.
        /// </param>
        public abstract int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly);

		/// <summary>
		/// Reverts any changes made in this dialog by its interactor.
		/// </summary>
		public virtual bool cancel()
		{
			// m_propertySheet is never assigned in this class, so a subclass must set it before
			// cancel runs, or this call throws NullReferenceException.
			m_propertySheet.cancel();
			// Success is reported even though the sheet's revert returns nothing to check.
			return true;
		}

		/// <summary>
		/// Stores nothing here; concrete subclasses override it to store
		/// any changes made by their interactors.
		/// </summary>
		public virtual bool update()
		{
			// False tells the caller that nothing was stored.
			return false;
		}

		protected AbstractUI()
		{
		}
	}
}
