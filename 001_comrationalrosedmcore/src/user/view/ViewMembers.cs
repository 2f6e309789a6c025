using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using ShortenName = com.rational.rose.dm.core.user.shared.elementAttributes.ShortenName;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> ViewMembers
	/// Class representing the View Members list in the right hand side of the View
	/// Specification sheet </summary>
	
	public class ViewMembers:GUIElement
	{
		/// <summary>
		/// A list box entry that holds an entity interactor and displays as its schema-qualified
		/// name.
		/// </summary>
		private class ListBoxItem
		{
			public virtual IEntityInteraction IEntityInteraction
			{
				get
				{
					// Returns null when no interactor was given, so callers passing this on must
					// accept null.
					IEntityInteraction rtnIEntityInteraction = null;
					if (m_interactor != null)
					{
						rtnIEntityInteraction = m_interactor;
					}
					return rtnIEntityInteraction;
				}
				
			}
			public ViewMembers Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ViewMembers enclosingInstance;
			private IEntityInteraction m_interactor;
			private void  InitBlock(ViewMembers enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public ListBoxItem(ViewMembers enclosingInstance, IEntityInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}
			
			/// <summary> Override toString in order to strip off the trailing spaces in the string used
			/// for display in the list box.
			/// 
			/// </summary>
			/// <returns> String representation of the table/view associated with this class.
			/// </returns>
			public override string ToString()
			{
                // With no interactor the text is empty; otherwise it is Schema.Name, a dot, then
                // Name, for example SALES.ORDERS.
                String sb = (new StringBuilder("").ToString());
				if (m_interactor != null)
					sb = m_interactor.Schema.Name + "." + m_interactor.Name;
				return sb.ToString();
			}
		}

		///<summary> Member variable to store the Remove (table/view) button </summary>
		
		private Button m_removeButton;

		///<summary>remove all button here</summary>
		
		private System.Windows.Forms.Button m_removeAllButton;

		///<summary>view members label here</summary>
		
		private System.Windows.Forms.Label m_viewMembersLabel;

		///<summary> Member variable for containing the view members list </summary>
		
		private System.Windows.Forms.ListBox m_viewMembersListBox;

		///<summary>Correlation name control for this ViewMember here</summary>
		
		private CorrelationName m_correlationName;

		///<summary>Member variable defining the current view interactor being customized. </summary>
		
		private IViewInteraction m_interactor;

		///<summary>Is this a read-only model?</summary>

		private bool m_isReadOnlyModel;

		///<summary> The EventHandler pointing to the method in the which handles dispatching 
		/// the data change event </summary>
		
		private System.EventHandler m_dataChangeEventHandler;

		///<summary>Stores the simple name for this control</summary>
		
		private ShortenName m_shortName;

		///<summary> Creates the view members controls on the given container</summary>
		///<param name = "theControl">ViewSpecificationSheet container control</param>
		///<param name="elementPosition">The position of this element</param>
		///<param name="dataChangeEventHandler">The EventHandler maintained by the
		/// ViewSpecificationSheet class (the parent) for dispatching data change events</param>

		public ViewMembers(Control theControl, Point elementPosition, System.EventHandler dataChangeEventHandler)
		{
			// Store the data change event handler
			m_dataChangeEventHandler = dataChangeEventHandler;
			//
			// Remove button here
			//
			m_removeButton = new Button();
			m_removeAllButton = new System.Windows.Forms.Button();
			m_viewMembersLabel = new System.Windows.Forms.Label();
			m_viewMembersListBox = new System.Windows.Forms.ListBox();
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// 
			// remove button
			// 
			m_removeButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			// Each position and size is read from resources, and the literal is only the fallback
			// when no resource value exists.
			m_removeButton.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMBTN_LOC_X, 215), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMBTN_LOC_Y, 61));
			m_removeButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMBTN_SIZE_Y, 23));
			m_removeButton.TabIndex = 12;
			m_removeButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.REMOVE_BUTTON_TEXT_2);
			// Starts disabled; onSelectedMemberChanged enables it only when an item is selected
			// and the model is not read-only.
			m_removeButton.Enabled = false;
			m_removeButton.Click += new System.EventHandler(this.onClickRemove);
			// 
			// remove all button
			// 
			m_removeAllButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			m_removeAllButton.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMALLBTN_LOC_X, 215), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMALLBTN_LOC_Y, 87));
			m_removeAllButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMALLBTN_SIZE_X, 75), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_REMALLBTN_SIZE_Y, 23));
			m_removeAllButton.TabIndex = 14;
			m_removeAllButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.REMOVE_ALL_BUTTON_TEXT);
			// Starts disabled; load enables it only when the list has at least one member.
			m_removeAllButton.Enabled = false;
			m_removeAllButton.Click += new System.EventHandler(this.onClickRemoveAll);
			// 
			// view members label
			// 
			m_viewMembersLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			m_viewMembersLabel.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLBL_LOC_X, 297), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLBL_LOC_Y, 19));
			m_viewMembersLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLBL_SIZE_X, 78), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLBL_SIZE_Y, 13));
			m_viewMembersLabel.TabIndex = 16;
			m_viewMembersLabel.TabStop = false;
			m_viewMembersLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_LABEL_TEXT);
			m_viewMembersLabel.AutoSize = true;
			// 
			// view members list box
			// 
			m_viewMembersListBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			m_viewMembersListBox.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLSTBOX_LOC_X, 297), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLSTBOX_LOC_Y, 34));
			m_viewMembersListBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLSTBOX_SIZE_X, 184), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_MEMLSTBOX_SIZE_Y, 79));
			m_viewMembersListBox.TabIndex = 18;
			m_viewMembersListBox.IntegralHeight = false;
			m_viewMembersListBox.UseTabStops = true;
			// Changing the selection reloads the correlation name and short name for the selected
			// member and refreshes the Remove button.
			m_viewMembersListBox.SelectedIndexChanged += new System.EventHandler(this.onSelectedMemberChanged);
			
			// Add all tble/view members sub controls to the parent GUIElement on the property sheet
			theControl.Controls.Add(m_removeButton);
			theControl.Controls.Add(m_removeAllButton);
			theControl.Controls.Add(m_viewMembersLabel);
			theControl.Controls.Add(m_viewMembersListBox);
			
			//
			// Correlation name for table/view
			//
			m_correlationName = new CorrelationName(theControl, new Point(5, 5), dataChangeEventHandler);
			
			//
			// Simple name for table/view
			//
			m_shortName = new ShortenName(theControl, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_SQLNAME_LOC_X, 297), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_SQLNAME_LOC_Y, 143)), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_SQLNAME_LEFT, 72), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_MEMBERS_SQLNAME_WIDTH, 380), dataChangeEventHandler);

			// Set to true by enableControls with a read-only model and never set back to false in
			// this class.
			m_isReadOnlyModel = false;
		}
		
		/// <summary> Method for clearing the list box of view members </summary>
		
		public override void  clearControls()
		{
		}
		
		/// <summary> Enables or disables the controls </summary>
		/// <param name="enable">True, if the controls are to be enabled</param>
		/// <param name="readOnlyModel">True, if the model is read-only</param>
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// For a read-only model Remove All is turned off, and the flag stops
			// onSelectedMemberChanged from enabling Remove later.
			if (readOnlyModel)
			{
				m_viewMembersListBox.BackColor = System.Drawing.SystemColors.Control;
				m_removeAllButton.Enabled = false;
				m_isReadOnlyModel = true;
			}
			else
			{
				// The list box stays usable when disabled; only its back colour reflects the
				// enable state.
				m_viewMembersListBox.BackColor = enable?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
			}
			
			m_correlationName.enableControls(enable, readOnlyModel);
			m_shortName.enableControls(enable, readOnlyModel);
		}
		
		/// <summary> Method to show the select window listing the tables in the database and
		/// clicked the Insert button. </summary>
		/// <param name="interactor">IViewInteraction of this view used to iterate the tables/views.
		///  NOTE: We have to pass one in because UIGroup calls this method on MinimalCustomizationUI extensions
		///  to load its subordinates with new interactor.
		/// </param>
		
		public override void  load(IInteraction interactor)
		{
			
			// The cast throws unless an IViewInteraction is passed, and the interactor is kept for
			// the remove handlers.
			m_interactor = (IViewInteraction) interactor;
			
			if (m_interactor.queryIsFromInfoAvailable())
			{
				m_removeButton.Visible = true;
				m_removeAllButton.Visible = true;
				m_viewMembersLabel.Visible = true;
				m_viewMembersListBox.Visible = true;
				
				m_correlationName.showControls(true);
				// Loading null clears the correlation and short name fields until a member is
				// selected.
				m_correlationName.load(null);
				m_shortName.showControls(true);
				m_shortName.load(null);
				
				IEntityIterator iter = m_interactor.ViewMembers;
				// The list is cleared before it is refilled, so calling load again after a removal
				// does not duplicate entries.
				m_viewMembersListBox.Items.Clear();
				while (iter.hasMore())
					addToList((IEntityInteraction) iter.next());
				
				// This only ever enables Remove All; it is not disabled again here when the list
				// becomes empty.
				if (0 < m_viewMembersListBox.Items.Count && !m_isReadOnlyModel)
					m_removeAllButton.Enabled = true;
			}
			else
			{
				// With no FROM information all member controls, including the sub elements, are
				// hidden instead of emptied.
				m_removeButton.Visible = false;
				m_removeAllButton.Visible = false;
				m_viewMembersLabel.Visible = false;
				m_viewMembersListBox.Visible = false;
				
				m_correlationName.showControls(false);
				m_shortName.showControls(false);
			}
		}
		
		/// <summary> Method to add a new item to the tablesList</summary>
		/// <param name="interactor">Entity interactor to add to the view</param>
		
		private void  addToList(IEntityInteraction interactor)
		{
			//
			// Add the current view name to the list and attach the btwInteractor to it
			//
			m_viewMembersListBox.Items.Add(new ViewMembers.ListBoxItem(this, interactor));
		}
		
		/// <summary> Method called when a table or view is selected in the member list 
		/// </summary>
		/// <param name="source">Source event</param>
		/// <param name="event_Renamed">The event arguments</param>
		
		private void  onSelectedMemberChanged(System.Object source, System.EventArgs event_Renamed)
		{
			ViewMembers.ListBoxItem selectedItem = (ViewMembers.ListBoxItem) m_viewMembersListBox.SelectedItem;
			// With no selection both sub elements are loaded with null, which clears them.
			m_correlationName.load(selectedItem != null ? selectedItem.IEntityInteraction : null);
			m_shortName.load(selectedItem != null ? selectedItem.IEntityInteraction : null);
			if (m_viewMembersListBox.SelectedItem == null || m_isReadOnlyModel == true)
				m_removeButton.Enabled = false;
			else
				m_removeButton.Enabled = true;
		}
		
		/// <summary> Method called when the remove all button is clicked</summary>
		/// <param name="source">Source event</param>
		/// <param name="event_Renamed">The event arguments</param>
		
		private void  onClickRemoveAll(System.Object source, System.EventArgs event_Renamed)
		{
			// The items are copied first so removal works from a fixed snapshot and not from the
			// list box collection itself.
			object[] items = new object[m_viewMembersListBox.Items.Count];
			for (int i=0; i<m_viewMembersListBox.Items.Count; i++)
				items[i] = m_viewMembersListBox.Items[i];
			for (int i=0; i<items.Length; i++)
				m_interactor.removeViewMember(((ViewMembers.ListBoxItem)items[i]).IEntityInteraction);
			
			// Listeners are told after all members have been removed, and the list is then rebuilt
			// from the interactor.
			m_dataChangeEventHandler(this, new System.EventArgs()); // Notify changes in view
			m_correlationName.load(null);
			m_shortName.load(null);
			
			load(m_interactor);
		}
		
		/// <summary> Method called when the remove button is clicked</summary>
		/// <param name="source">Source event</param>
		/// <param name="event_Renamed">The event arguments</param>
		
		private void  onClickRemove(System.Object source, System.EventArgs event_Renamed)
		{
			//
			// if something is selected in the view members list, remove it then remap the
			// view members to a new set and save them.
			//
			if (m_viewMembersListBox.SelectedItem != null)
			{
				// The member is removed from the model and not just from the list box; the reload
				// below rebuilds the list from the model.
				m_interactor.removeViewMember(((ViewMembers.ListBoxItem) m_viewMembersListBox.SelectedItem).IEntityInteraction);
				
				m_dataChangeEventHandler(this, new System.EventArgs()); // Notify changes in view
				m_correlationName.load(null);
				m_shortName.load(null);
				
				load(m_interactor);
			}
		}
	}
}
