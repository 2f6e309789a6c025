using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.transform;
using com.rational.rose.dm.core.user.transform.toDM;

namespace com.rational.rose.dm.core.user
{
	public class TransformToDataModelUI : transform.AbstractUI
	{
		/// <summary>
		/// Constructs a new OM to DM instance.
		/// </summary>
		public TransformToDataModelUI() : base()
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
				// The interactor must be an IOMTransformerInteraction, or the cast throws and the
				// error is swallowed. isReadOnly is ignored.
				m_propertySheet = new TransformOMtoDMSheet((IOMTransformerInteraction) interactor, parentWindowHandle);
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
