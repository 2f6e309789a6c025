/*
 * Shows the stored procedure's name in a labelled edit box. load caps the input length and fills
 * in the current name. When focus leaves the box, the text is written to the interactor unless
 * focus moved to Cancel. Moving to the help button opens help and keeps focus in the box. A name
 * rejected with InvalidOperationException brings up a message and puts focus back with the text
 * selected.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;




namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class NameEditBox:EditBox
	{
		private Control m_control;
		private TextBox m_edit;
		private IStoredProcedureInteraction m_interactor;


		public	NameEditBox(Control theControl, 
			Point elementPosition,
			int labelWidth,
			int labelHeight,
			int labelTabIndex, 
			string labelText,
			bool islabelAutoSized, 
			int editWidth, 
			int editHeight,
			int editTabIndex,
			int labelEditSpace,
			bool isTabStop):base(theControl, 
							 elementPosition ,
							 labelWidth, 
							 labelHeight, 
							 labelTabIndex, 
							 labelText,
							 islabelAutoSized, 
							 editWidth,
							 editHeight,
							 editTabIndex,
							 labelEditSpace,
               isTabStop)
		{

			m_control = base.m_control;
			m_edit = base.m_edit;
			// Anchored left and right so the edit widens and narrows with the page.
			m_edit.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			// The name is committed on losing focus, not on each keystroke.
			m_edit.Leave += new EventHandler(this.onNameChanged);
			
			// m_label is the base class's label; only the control and edit box are copied into
			// this class's fields.
			m_control.Controls.Add(m_label);
			m_control.Controls.Add(m_edit);
		}



		/// <summary>
    /// Implementation of GUIElement.load():
		/// Loads the data in the iteractor into the GUI element
    /// </summary>
		public override void load(IInteraction interactor)
		{
			m_interactor = (IStoredProcedureInteraction)(interactor);
			// In Windows Forms a MaxLength of 0 means the default limit, not an empty box.
			m_edit.MaxLength = m_interactor.queryMaxNameLength();
			m_edit.Text = m_interactor.getName();
		}


/// <summary>
		/// This method is called when the name is changed in the GUI. 
		/// It checks to make sure that the pop up Ok results into the application data
		/// getting updated 
		/// </summary>
		/// 
		protected internal virtual void onNameChanged(object source, EventArgs event_Renamed)
		{
			// Assumes the edit box sits on a PropertySheet; any other form makes this cast throw.
			PropertySheet sheet = (PropertySheet)m_edit.FindForm();
			
			// Moving to Cancel skips the commit, so cancelling never shows a name error.
			if (sheet.ActiveControl != sheet.CancelButton)
			{
				if (sheet.ActiveControl == sheet.PageHelpButton)
				{
					sheet.PageHelpButton.PerformClick();
					// Focus goes back to the edit box and the name is not committed on this path.
					sheet.ActiveControl = m_edit;
				}
				else
				{
					try
					{
						// onDataChange runs only when setName succeeds.
						m_interactor.setName(m_edit.Text);
						onDataChange(source, event_Renamed);
					}
					catch(com.rational.rose.dm.util.InvalidOperationException invalidOp)
					{
						System.Windows.Forms.MessageBox.Show(
							m_edit.FindForm(),
							invalidOp.Message,
							GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE),
							System.Windows.Forms.MessageBoxButtons.OK);
						// Focus returns to the box with all text selected so the user can retype
						// the rejected name at once.
						sheet.ActiveControl = m_edit;
						m_edit.SelectAll();
					}
				}
			}
		}		
	}
}
