using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	
	/// <summary> WhereClause
	/// Class representing the SQL Where Clause in the View Specification Dialog window
	/// </summary>
	
	public class WhereClause:GUIElement
	{
		
		///<summary>Control property constants </summary>

		private struct ControlPropertyConsts_Fields
		{
			/// <summary>
			/// Fallback sizes and tab indices, used when the resources give no value.
			/// </summary>
			public static readonly int LABEL_WIDTH = 308;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TAB_INDEX = 30;
			public static readonly int EDIT_TAB_INDEX = 32;
		}
		
		///<summary>Element constants </summary>

		private struct ElementConsts_Fields
		{
			public static readonly int EDIT_WIDTH_DELTA = 10;
			public static readonly int EDIT_HEIGHT_DELTA = 6;
			public static readonly int EDIT_OFFSET_Y = 2;
		}

		///<summary>
		///Member variable for containing the label </summary>
		
		private System.Windows.Forms.Label m_label;
		
		///<summary> Member variable for holding the text for the SQL where clause</summary>
		
		private System.Windows.Forms.TextBox m_edit;
		
		/// <summary> Member variable holding the interactor defining the User Container Element that this
		/// element represents
		/// </summary>
		
		private IViewInteraction m_interactor;
		
		/// <summary> Member variable pointing to the event handler put into the Edit field in order to clean up
		/// when the model is read-only
		/// </summary>
		
		private System.EventHandler m_onLeaveHandler;
		
		/// <summary> Default WhereClause constructor for WhereClause class
		/// 
		/// This constructor creates a sql where clause container element and the sub elements
		/// included in the container 
		/// </summary>
		/// <param name="theTabPage">The Tab page (container) this element is placed on.</param>
		/// <param name="elementPosition">The position of this container element on said tab page.
		/// </param>
		
		public WhereClause(TabPage theTabPage, Point elementPosition)
		{
			//
			// where clause label
			//
			m_label = new System.Windows.Forms.Label();

			//
			// where where clause text
			//
			m_edit = new System.Windows.Forms.TextBox();

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// 
			// whereClause label
			// 
			m_label.Location = new System.Drawing.Point(elementPosition.X, elementPosition.Y);
			m_label.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_WHERECLS_LABEL_WIDTH, ControlPropertyConsts_Fields.LABEL_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_WHERECLS_LABEL_HEIGHT, ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.WHERE_CLAUSE_LABEL_TEXT);
			m_label.AutoSize = true;
			// 
			// whereClause edit control
			// 
            Point editPosition = elementPosition;
			// The edit box goes just below the label: with the defaults it starts 13 + 2 = 15
			// pixels lower than the label.
			editPosition.Y += ControlPropertyConsts_Fields.LABEL_HEIGHT + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_WHERECLS_EDIT_OFFSET_Y, ElementConsts_Fields.EDIT_OFFSET_Y);
			m_edit.Location = editPosition;
			// The edit box fills the rest of the tab page: the width is the page width less 10,
			// and the height is what is left below it less 6.
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_WHERECLS_EDIT_WIDTH_DELTA, ElementConsts_Fields.EDIT_WIDTH_DELTA), theTabPage.Height - editPosition.Y - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_WHERECLS_EDIT_HEIGHT_DELTA, ElementConsts_Fields.EDIT_HEIGHT_DELTA));
			m_edit.AcceptsReturn = true;
			m_edit.TabIndex = ControlPropertyConsts_Fields.EDIT_TAB_INDEX;
			m_edit.Multiline = true;
			m_edit.TextChanged += new System.EventHandler(this.onDataChange);
			m_edit.Leave += new System.EventHandler(this.onLeaveEdit);
			// A separate delegate is kept so enableControls has a value to test and null out;
			// removal works because delegates with the same target and method are equal.
			m_onLeaveHandler = new System.EventHandler(this.onLeaveEdit);
			m_edit.ScrollBars = ScrollBars.Vertical;
			m_edit.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left);
			
			// Add all WhereClause sub controls to the parent GUIElement in the PropertySheet tab
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
		}
		
		///<summary>  Method for clearing the Where Clause control </summary>
		
		public override void  clearControls()
		{
			m_edit.Text = "";
		}
		
		/// <summary> Enables or disables the controls </summary>
		/// <param name="enable">True, if the controls are to be enabled</param>
		/// <param name="readOnlyModel">True, if the model is read-only</param>
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_edit.ReadOnly = true;
				m_edit.BackColor = System.Drawing.SystemColors.Control;
				if (m_onLeaveHandler != null)
				{
					// In a read-only model the text is no longer written back to the interactor
					// when focus leaves the box.
					m_edit.Leave -= m_onLeaveHandler;
					m_onLeaveHandler = null;
				}
			}
			else
			{
				// Outside a read-only model only the enabled state and back colour change;
				// ReadOnly is not reset here.
				m_label.Enabled = enable;
				m_edit.Enabled = enable;
				m_edit.BackColor = enable ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			}
		}
		
		/// <summary> Method to read and display the SQL Where Clause used to customize the output
		/// from the GUI. If the entity interactor is invalid, the GUI element is made invisible.
		/// 
		/// </summary>
		/// <param name="interactor">The view interactor</param>
		
		public override void  load(IInteraction interactor)
		{
			
			m_interactor = (IViewInteraction) interactor;
			
			if (m_interactor.queryIsFromInfoAvailable())
			{
				m_label.Visible = true;
				m_edit.Visible = true;
				
				// The text shown is the interactor's current WHERE clause, and any edit is written
				// back only when the box loses focus.
				m_edit.Text = m_interactor.WhereClause;
			}
			else
			{
				m_label.Visible = false;
				m_edit.Visible = false;
			}
		}
		
		/// <summary> Method for handling the operation of leaving this edit field.
		/// </summary>
		/// <param name="source">The source of the event</param>
		/// <param name="event_Renamed">The event arguments</param>
		
		private void  onLeaveEdit(System.Object source, System.EventArgs event_Renamed)
		{
			// Before load sets the interactor there is nothing to write to, so leaving the box
			// does nothing.
			if (m_interactor != null)
				m_interactor.WhereClause = m_edit.Text;
		}
	}
}
