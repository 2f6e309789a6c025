/*
 * A trigger-event panel on a tab page: a group box holding Insert, Delete and Update check boxes
 * and a sorted, multi-select list of the entity's columns. load fills the controls from an
 * ITriggerInteraction with the change handlers detached, then reattaches them. From then on, a
 * check box change writes all three flags back to the interaction and re-evaluates the column
 * list, while column selections reach the interaction's update key list only when the list loses
 * focus. The column list is shown only when the database supports per-column update triggers, and
 * it is enabled only while Update is both checked and enabled.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.table
{
    
    
    using EnterpriseServices = System.EnterpriseServices;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.util.resources;
    
    
    
    
    
    public class MultiSelectTriggerEvent : GUIElement
    {
        
        private GroupBox m_groupBox;
        private CheckBox m_update;
        private CheckBox m_insert;
        private CheckBox m_delete;
        private ListBox m_updateColumnList;
        
        /// <summary>
        /// Null until load receives a non-null interaction; the handlers test it before writing, so
        /// edits made with nothing loaded only raise onDataChange.
        /// </summary>
        private ITriggerInteraction m_triggerInteractor;
        
        /// <summary>
        /// The delegates are kept in fields so that load can detach and reattach the same instances
        /// around its bulk updates of the controls.
        /// </summary>
        private EventHandler m_updateCheckboxEventHandler;
        private EventHandler m_deleteCheckboxEventHandler;
        private EventHandler m_insertCheckboxEventHandler;
        private EventHandler m_updateColumnListLeaveEventHandler;
        private EventHandler m_updateColumnListIndexChangedEventHandler;
        

        /// <summary>
        /// Reports the group box height, so it reflects the enlarged 172x162 size when the column
        /// list is shown.
        /// </summary>
        public virtual int Height
        {
            get
            {
                return m_groupBox.Height;
            }
        }
        
        /// <summary>
        /// Returns the width of the view.
        /// </summary>
        
        public virtual int Width
        {
            get
            {
                return m_groupBox.Width;
            }
        }
        /// <summary>
		/// The Constructor for MultiSelectTriggerEvent.
		/// </summary>
		public MultiSelectTriggerEvent(TabPage theTabPage, Point elementPosition, IEntityInteraction interactor)
        {
            ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

            m_groupBox = new GroupBox();
            m_update = new CheckBox();
            m_insert = new CheckBox();
            m_delete = new CheckBox();
            m_updateColumnList = new ListBox();

            m_groupBox.Location = new Point(elementPosition.X, elementPosition.Y);
            m_groupBox.Size  = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_GRPBOX_SIZE_X, 117),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_GRPBOX_SIZE_Y, 90));
            m_groupBox.TabStop = false;
            m_groupBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TRIGGER_EVENT_LABEL_TEXT);

            m_insert.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_INSERT_LOC_X, 8),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_INSERT_LOC_Y, 20));
            m_insert.Size  = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_INSERT_SIZE_X, 100),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_INSERT_SIZE_Y, 13));
            // Tab order runs Insert (10), Delete (12), Update (14), then the column list (16).
            m_insert.TabIndex = 10;
            m_insert.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INSERT_TRIGGER_LABEL_TEXT);
            // All three check boxes share one handler, which copies every flag on each change, so
            // it never needs to know which box was the sender.
            m_insertCheckboxEventHandler = new System.EventHandler(this.onCheckChangedTriggerEvent);
            m_insert.CheckedChanged += m_insertCheckboxEventHandler;

            m_delete.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_DELETE_LOC_X, 8),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_DELETE_LOC_Y, 42));
            m_delete.Size  = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_DELETE_SIZE_X, 100),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_DELETE_SIZE_Y, 13));
            m_delete.TabIndex = 12;
            m_delete.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_TRIGGER_LABEL_TEXT);
            m_deleteCheckboxEventHandler = new System.EventHandler(this.onCheckChangedTriggerEvent);
            m_delete.CheckedChanged += m_deleteCheckboxEventHandler;

            m_update.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_UPDATE_LOC_X, 8),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_UPDATE_LOC_Y, 66));
            m_update.Size  = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_UPDATE_SIZE_X, 100),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_UPDATE_SIZE_Y, 13));
            m_update.TabIndex = 14;
            m_update.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.UPDATE_TRIGGER_LABEL_TEXT);
            m_updateCheckboxEventHandler = new System.EventHandler(this.onCheckChangedTriggerEvent);
            m_update.CheckedChanged += m_updateCheckboxEventHandler;

            m_updateColumnList.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_COLLIST_LOC_X, 29),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_COLLIST_LOC_Y, 83));
            m_updateColumnList.Size  = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_COLLIST_SIZE_X, 134),
                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_TRIGEVENT_COLLIST_SIZE_Y, 69));
            m_updateColumnList.TabIndex = 16;
            m_updateColumnList.UseTabStops = false;
            m_updateColumnList.TabStop = true;
            // The list starts disabled and hidden. The grey Control background marks the disabled
            // state, and updateUpdateColumnListEnablement switches it to Window when the list
            // becomes usable.
            m_updateColumnList.Enabled = false;
            m_updateColumnList.BackColor = System.Drawing.SystemColors.Control;
            m_updateColumnList.Visible = false;
            // Because the list is sorted, Add may insert an item anywhere, which is why load
            // selects by the index that Add returns rather than by a running counter.
            m_updateColumnList.Sorted = true;
            // MultiSimple lets each click toggle one item without modifier keys, so several update
            // columns can be chosen.
            m_updateColumnList.SelectionMode = SelectionMode.MultiSimple;
            // A selection change only raises onDataChange; the interaction is written later, in
            // the Leave handler.
            m_updateColumnListIndexChangedEventHandler = new System.EventHandler(this.onDataChange);
            m_updateColumnList.SelectedIndexChanged += m_updateColumnListIndexChangedEventHandler;
            
            m_updateColumnListLeaveEventHandler = new System.EventHandler(this.onLeaveUpdateColumnList);
            m_updateColumnList.Leave += m_updateColumnListLeaveEventHandler;

            m_groupBox.Controls.Clear();
            m_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] { m_insert, m_delete, m_update, m_updateColumnList });

            // Show the update column list when the database supports per-column update triggers.
            if (interactor.Schema.Database.querySupportsPerColumnUpdateTrigger())
            {
                m_updateColumnList.Visible = true;
                // A fixed size that is not read from resources. With the default list bounds (x
                // 29, width 134; y 83, height 69), the list ends at 163 across and 152 down,
                // inside the enlarged 172x162 box.
                m_groupBox.Size = new System.Drawing.Size(172, 162);
            }

            // The group box, with its child controls, now belongs to the tab page's control
            // collection.
            theTabPage.Controls.Add(m_groupBox);

            // Everything starts disabled until load supplies an interaction.
            enableControls(false, false);

		}




		/// <summary>
		/// Clear all the controls.
		/// </summary>
        public override void clearControls()
		{
            // Setting Checked raises CheckedChanged if handlers are attached, so load detaches
            // them before calling this.
            m_update.Checked = false;
            m_insert.Checked = false;
            m_delete.Checked = false;
            m_updateColumnList.Items.Clear();
		}

		/// <summary>
		/// Enable or disable all of the controls.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
            // Read-only mode disables each inner control whatever the enable argument says, but it
            // leaves the group box's own Enabled state unchanged.
            if (readOnlyModel)
            {
                m_update.Enabled = false;
                m_insert.Enabled = false;
                m_delete.Enabled = false;
                m_updateColumnList.Enabled = false;
                m_updateColumnList.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                m_groupBox.Enabled = enable;
                m_update.Enabled = enable;
                m_insert.Enabled = enable;
                m_delete.Enabled = enable;
                // Enabling never turns the column list on here. That decision belongs to
                // updateUpdateColumnListEnablement, which also depends on whether Update is
                // checked.
                if (!enable)
                {
                    m_updateColumnList.Enabled = false;
                    m_updateColumnList.BackColor = System.Drawing.SystemColors.Control;
                }
            }
        }

		/// <summary>
		/// Load this GUIElement's controls with data from the interactor.
		/// </summary>
        public override void load(IInteraction interactor)
		{
			// With no interaction, the controls are cleared while their handlers are detached.
			// Otherwise clearing would raise onDataChange and re-run the list enablement for what
			// is only an unload.
			if (interactor == null)
			{
                m_triggerInteractor = null;
                enableControls(false, false);
                m_update.CheckedChanged -= m_updateCheckboxEventHandler;
                m_insert.CheckedChanged -= m_insertCheckboxEventHandler;
                m_delete.CheckedChanged -= m_deleteCheckboxEventHandler;
                m_updateColumnList.SelectedIndexChanged -= m_updateColumnListIndexChangedEventHandler;
                clearControls();
                m_update.CheckedChanged += m_updateCheckboxEventHandler;
                m_insert.CheckedChanged += m_insertCheckboxEventHandler;
                m_delete.CheckedChanged += m_deleteCheckboxEventHandler;
                m_updateColumnList.SelectedIndexChanged += m_updateColumnListIndexChangedEventHandler;
			}
			else
			{
				// Update the underlying trigger event interaction.
				m_triggerInteractor = (ITriggerInteraction) interactor;
				// This must come before updateUpdateColumnListEnablement, which requires
				// m_update.Enabled to be true before it will enable the list.
				enableControls(true, false);
                // Detach the model-writing handlers while the controls are filled from the model,
                // so setting Checked and SelectedIndex here does not write the same values back or
                // raise data changes for a load.
                m_update.CheckedChanged -= m_updateCheckboxEventHandler;
                m_insert.CheckedChanged -= m_insertCheckboxEventHandler;
                m_delete.CheckedChanged -= m_deleteCheckboxEventHandler;
                m_updateColumnList.SelectedIndexChanged -= m_updateColumnListIndexChangedEventHandler;

                m_update.Checked = m_triggerInteractor.UpdateEvent;
                m_insert.Checked = m_triggerInteractor.InsertEvent;
                m_delete.Checked = m_triggerInteractor.DeleteEvent;

                // Every column of the trigger's entity is listed, and a column is selected when
                // the interaction already counts it as an update column.
                IEntityColumnIterator theColumns = m_triggerInteractor.Entity.EntityColumns;
                m_updateColumnList.Items.Clear();
                while (theColumns.hasMore())
                {
                    IEntityColumnInteraction column = (IEntityColumnInteraction) theColumns.next();
                    int itemIndex = m_updateColumnList.Items.Add(new ComboBoxItem(this, column));
                    if (m_triggerInteractor.isUpdateColumn(column))
                    {
                        m_updateColumnList.SelectedIndex = itemIndex;
                    }
                }
                // If Update is unchecked, this call deselects every item in the control. Because
                // the handlers are still detached, that raises no data change and leaves the
                // interaction's update key list untouched.
                updateUpdateColumnListEnablement();
                m_update.CheckedChanged += m_updateCheckboxEventHandler;
                m_insert.CheckedChanged += m_insertCheckboxEventHandler;
                m_delete.CheckedChanged += m_deleteCheckboxEventHandler;
                m_updateColumnList.SelectedIndexChanged += m_updateColumnListIndexChangedEventHandler;
			}
		}
        
		/// <summary>
		/// An edit has occurred in one of the three checkboxes.
		/// </summary>
		private void  onCheckChangedTriggerEvent(object source, EventArgs event_Renamed)
		{
			// All three flags are copied on every change. For example, unchecking Delete writes
			// Update and Insert again with their current values as well.
			if (m_triggerInteractor != null)
			{
				m_triggerInteractor.UpdateEvent = m_update.Checked;
				m_triggerInteractor.InsertEvent = m_insert.Checked;
				m_triggerInteractor.DeleteEvent = m_delete.Checked;
			}

			onDataChange(source, event_Renamed);

			// Unchecking Update disables the list and clears its selection. That cleared selection
			// reaches the interaction's update key list only through onLeaveUpdateColumnList.
			updateUpdateColumnListEnablement();
		}

		/// <summary>
		/// An edit has occurred in the update column list.
		/// </summary>
		private void onLeaveUpdateColumnList(object source, EventArgs event_Renamed)
		{	
			// For every listed column, a selected item is added to the update key list and an
			// unselected one is removed from it, so after this pass the key list matches the
			// list's selection for those columns.
			if (m_triggerInteractor != null)
			{
				// Need to copy the list because as soon as we remove something, the
				// list of selected objects is somehow changes.
                object[] copyOfList = new object[m_updateColumnList.Items.Count];
                // The items are copied into an array before the interaction calls, following the
                // existing comment above; each selection state is then read by index from the live
                // control.
                for (int index = 0; index < m_updateColumnList.Items.Count; index++)
                {
                    copyOfList[index] = m_updateColumnList.Items[index];
                }

                for (int index = 0; index < copyOfList.Length; index++)
                {
                    if (m_updateColumnList.GetSelected(index))
                    {
                        m_triggerInteractor.addToUpdateKeyList(((ComboBoxItem)copyOfList[index]).IEntityColumnInteraction);
                    }
                    else
                    {
                        m_triggerInteractor.removeFromUpdateKeyList(((ComboBoxItem)copyOfList[index]).IEntityColumnInteraction);
                    }
                }
			}

            // Raised even when no interaction is loaded.
            onDataChange(source, event_Renamed);
        }

        private void updateUpdateColumnListEnablement()
        {
            // Both conditions must hold. For example, Update can be checked on a read-only model,
            // but the list stays disabled because m_update.Enabled is false there.
            if (m_update.Checked && m_update.Enabled)
            {
                m_updateColumnList.Enabled = true;
                m_updateColumnList.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                m_updateColumnList.Enabled = false;
                m_updateColumnList.BackColor = System.Drawing.SystemColors.Control;
                int count = m_updateColumnList.Items.Count;
                // Each item is deselected one at a time. While the SelectedIndexChanged handler is
                // attached, each deselection can raise onDataChange.
                for (int index = 0; index < count; index++)
                {
                    m_updateColumnList.SetSelected(index, false);
                }
            }
        }

		/// <summary>
		/// Wraps one entity column so that the ListBox shows its Name through ToString and the
		/// Leave handler can read the column back from the selected item.
		/// </summary>
		private class ComboBoxItem
		{
			private void  InitBlock(MultiSelectTriggerEvent enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
			virtual public IEntityColumnInteraction IEntityColumnInteraction
			{
				get
				{
					IEntityColumnInteraction returnValue = null;
					if (m_interactor != null)
					{
						returnValue = m_interactor;
					}
					return returnValue;
				}
				
			}
			public MultiSelectTriggerEvent Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
            
			
			private MultiSelectTriggerEvent enclosingInstance;

			private IEntityColumnInteraction m_interactor;

			public ComboBoxItem(MultiSelectTriggerEvent enclosingInstance, IEntityColumnInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}
			
			/// <summary>
			/// Returns an empty string when no column is wrapped; otherwise it returns the column's
			/// Name, which is also the text the list sorts and displays.
			/// </summary>
			public override string ToString()
			{
                System.Text.StringBuilder test = new System.Text.StringBuilder("");
                String returnValue = test.ToString();
                if (m_interactor != null)
				{
					returnValue = m_interactor.Name;
				}
				return returnValue;
			}
		}
	}
}
