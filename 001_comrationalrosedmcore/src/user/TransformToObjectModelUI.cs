using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.transform;
using com.rational.rose.dm.core.user.transform.toOM;

namespace com.rational.rose.dm.core.user
{
	public class TransformToObjectModelUI : transform.AbstractUI
	{
		/// <summary>
		/// Constructs a new DM to OM instance.
		/// </summary>
		public TransformToObjectModelUI()
		{
		}

		/// <summary>  Display the editor.
		///
		/// </summary>
		/// <param name="interactor">to send commands to
		///
		/// </param>
		/// <param name="parentWindowHandle">this ui is child of (so editor can center itself
		/// over other dialogs
		///
		/// </param>
		/// <param name="isReadOnly">is read-only
		///
		/// </param>
		public override int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// The interactor must be an IDMTransformerInteraction, or the cast throws and the
				// error is swallowed. isReadOnly is ignored.
				m_propertySheet = new TransformDMtoOMSheet((IDMTransformerInteraction) interactor, parentWindowHandle);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			} // failed to create or destroy sheet
			// Cleared after every call, so each call builds a fresh sheet. Always returns 2.
			m_propertySheet = null; // we don't support one-time edit per interactor like native
			return 2;
		}
	}
}
