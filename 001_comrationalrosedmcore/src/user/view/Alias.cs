/*
 * Edits the name of a view column through a label and a text box. load binds an
 * IViewColumnInteraction, or empties and disables the box when given null. Typing reports data
 * changes, and leaving the box writes the name back and raises the caller's
 * propertyChangedEventHandler with a ViewColumnChangeEvent. Once a read-only model is seen, the
 * box stays read-only for the life of the element.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.view;

public class Alias : com.rational.rose.dm.core.user.foundation.GUIElement
{
	private System.Windows.Forms.Label m_label;
	private System.Windows.Forms.TextBox m_edit;
	private IViewColumnInteraction m_interactor;
	/// <summary>
	/// Once true it stays true, so later enableControls calls can no longer make the box editable.
	/// </summary>
	private bool m_isReadOnlyModel;
	private System.EventHandler m_onLeaveEventHandler;
	private System.EventHandler m_propertyChangedEventHandler;
	
	public Alias(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition, System.EventHandler propertyChangedEventHandler)
	{
		m_propertyChangedEventHandler = propertyChangedEventHandler;
		
		m_label = new System.Windows.Forms.Label();
		m_edit = new System.Windows.Forms.TextBox();
		
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
		
		m_label.Location = elementPosition;
		m_label.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_ALIAS_LABEL_SIZE_X, 200), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_ALIAS_LABEL_SIZE_Y, 13));
		m_label.TabIndex = 12;
		m_label.TabStop = false;
		m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.ALIAS_LABEL_TEXT);
		
		m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		m_edit.Location = new System.Drawing.Point(elementPosition.X, elementPosition.Y + resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_ALIAS_EDIT_LOC_OFFSET_Y, 15));
		// Stretches to the container's right edge; for example, a 400-wide control, an x of 8 and
		// a width delta of 9 give a width of 383.
		m_edit.Size = new System.Drawing.Size(theControl.Width - elementPosition.X - resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_ALIAS_EDIT_WIDTH_DELTA, 9), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_ALIAS_EDIT_HEIGHT, 35));
		m_edit.TabIndex = 14;
		m_edit.Text = "";
		// Fires on every keystroke, and also when load or clearControls change Text.
		m_edit.TextChanged += new System.EventHandler(onDataChange);
		m_edit.Leave += m_onLeaveEventHandler = new System.EventHandler(onLeaveEdit);
		
		theControl.Controls.Add(m_label);
		theControl.Controls.Add(m_edit);
		
		m_isReadOnlyModel = false;
	}
	
	public override void  clearControls()
	{
		m_edit.Text = "";
	}
	
	public override void  enableControls(bool enable, bool readOnlyModel)
	{
        if (readOnlyModel)
        {
            m_edit.ReadOnly = true;
            m_edit.BackColor = System.Drawing.SystemColors.Control;
            
            // Prevent user from accidentally taking this control out of Read Only mode.
            if (m_onLeaveEventHandler != null)
            {
            	m_edit.Leave -= m_onLeaveEventHandler;
            	m_onLeaveEventHandler = null;
            }
            m_isReadOnlyModel = true;
        }
        else
        {
            m_label.Enabled = enable;
            // After a read-only model has been seen, only the label follows enable; the box keeps
            // its read-only look.
            if (!m_isReadOnlyModel)
            {
                m_edit.ReadOnly = !enable;
                m_edit.BackColor = enable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
                }
            
        }
	}
	
	public override void  load(IInteraction interactor)
	{
		m_interactor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction) interactor;
		m_label.Visible = true;
		m_edit.Visible = true;
		if (m_interactor != null)
		{
			// enableControls(true, false) cannot undo an earlier read-only latch, so a box made
			// read-only stays that way across loads.
			enableControls(true, false);
			m_edit.Text = m_interactor.Name;
		}
		else
		{
			clearControls();
			enableControls(false, false);
		}
	}
	
	public virtual void  hideControls()
	{
		m_label.Visible = false;
		m_edit.Visible = false;
	}
	
	private void  onLeaveEdit(object source, System.EventArgs event_Renamed)
	{
		// Nothing is written when no column is loaded.
		if (m_interactor != null)
		{
			var propSheet = (com.rational.rose.dm.core.user.foundation.PropertySheet) m_edit.FindForm();
			if (propSheet.ActiveControl != propSheet.CancelButton) // bug 27629 - exception thrown on cancel
				if (propSheet.ActiveControl == propSheet.PageHelpButton)
				{
					propSheet.PageHelpButton.PerformClick();
					propSheet.ActiveControl = this.m_edit;
				}
				else
				{
					try
					{
						// The name is set first, so a rejected name throws before any change
						// notification. The notifier then receives this element as sender and an
						// event carrying the column.
						m_interactor.Name = m_edit.Text;
						onDataChange(source, event_Renamed);
						m_propertyChangedEventHandler(this, new ViewColumnChangeEvent(this.m_interactor));
					}
					catch (com.rational.rose.dm.util.InvalidOperationException e)
					{
						System.Windows.Forms.MessageBox.Show(m_edit.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
						// Focus returns to the box with the text selected so the rejected name can
						// be retyped directly.
						propSheet.ActiveControl = this.m_edit;
						m_edit.SelectAll();
					}
				}
		}
	}
}
