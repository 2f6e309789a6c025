/*
 * Builds a "type" label and drop-down list on a key-constraints property page and keeps it in step
 * with a key-constraint interactor. load fills the list with localized primary-key and unique
 * entries, or only a foreign-key entry. It selects the entry that matches the interactor's numeric
 * Type, and enables editing only when the interactor says the type can change. When the user picks
 * another entry, onConstraintTypeChanged writes the matching number back to the interactor and
 * then notifies the page through onDataChange and the callback given to the constructor. The
 * m_loading flag is set for the whole of load, so selections made by code are not written back.
 */
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.util.resources;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.user.foundation;
	using System.Windows.Forms;
	using System.Drawing;
	
	public class KeyConstraintType:GUIElement
	{
		
		private ComboBox m_comboBox;
		private Label m_label;
		/// <summary>
		/// Set by load. Until then it is null, and the change handler does nothing.
		/// </summary>
		private IKeyConstraintInteraction m_keyConstraintInteractor;
		private KeyConstraintsPage m_propertyPage;
		/// <summary>
		/// Kept so that updateUI can detach and reattach this same delegate instance.
		/// </summary>
		private System.EventHandler m_selectedConstraintTypeChangedHandler;
		/// <summary>
		/// Callback from the owning page; updateUI calls it with a KeyConstraintChangeEvent after
		/// each type change that is handled.
		/// </summary>
		private System.EventHandler m_typeChangedHandler;
		/// <summary>
		/// True only while load runs, so onConstraintTypeChanged ignores the SelectedIndexChanged
		/// events that load's own selections raise.
		/// </summary>
		private bool m_loading;
		
		public  KeyConstraintType(KeyConstraintsPage theTabPage, System.EventHandler typeChangedHandler)
		{
			m_propertyPage = theTabPage;
			m_typeChangedHandler = typeChangedHandler;
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			//Creating the Label
			m_label = new Label();
			// Position and size come from localized resources, with fallback defaults; with the
			// defaults the label sits at (5, 59), that is 56 plus the 3-pixel offset.
			Point point = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_LABEL_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_LABEL_LOC_Y, 56) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_LABEL_OFFSET_Y, 3));
			m_label.Location = point;
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_LABEL_WIDTH, 34), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_LABEL_HEIGHT, 13));
			m_label.TabStop = false;
			m_label.TabIndex = 9;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TYPE_LABEL_TEXT);
			m_label.AutoSize = true;
			
			//Creating the Combobox
			m_comboBox = new ComboBox();
			// With the defaults the combo box lands at (40, 60): 5 plus offset 35 across and 60
			// plus offset 0 down, to the right of the label.
			Point point2 = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_CMBBOX_LOC_X, 5) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_CMBBOX_OFFSET_X, 35), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_CMBBOX_LOC_Y, 60) + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_CMBBOX_OFFSET_Y, 0));
			m_comboBox.Location = point2;
			m_comboBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_CMBBOX_WIDTH, 170), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTYPE_CMBBOX_HEIGHT, 21));
			m_comboBox.TabIndex = 10;
			// Starts disabled; load turns it on only when the interactor reports the type as
			// changeable.
			m_comboBox.Enabled = false;
			// DropDownList limits the choice to the listed entries, so the Text read in the change
			// handler is one of the strings load added.
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// The delegate is stored as it is attached, so updateUI can remove exactly this
			// subscription.
			m_comboBox.SelectedIndexChanged += m_selectedConstraintTypeChangedHandler = new System.EventHandler(this.onConstraintTypeChanged);
			
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
		}
		
		/// <summary>
		/// Clears all fields to null state.
		/// </summary>
		public override void  clearControls()
		{
			// Clears only the items; enabled state and the label are handled by load.
			m_comboBox.Items.Clear();
		}
		
		/// <summary>
		/// Enables or disables all controls based on passed in condition.
		/// </summary>
		/// <param name="enable">if true, control is enabled; otherwise, disabled</param>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_comboBox.Enabled = enable;
			// readOnlyModel is not consulted; only enable decides both the state and the
			// background colour.
			m_comboBox.BackColor = enable?SystemColors.Window:SystemColors.Control;
		}
		
		/// <summary>
		/// Loads all GUI elements with data. Does not notify interactors.
		/// Failure to pass NOT NULL interaction will result in undefined behavior.
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			// The cast comes before the null check, so a null interactor is stored as null and the
			// change handler stays inert.
			m_keyConstraintInteractor = (IKeyConstraintInteraction) interactor;
			m_loading = true;
			try
			{
			if (interactor != null)
			{
				ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
				object[] values = new object[]{resourceLoader.queryString(LocalizedResourcesConsts_Fields.PRIMARY_KEY_CONSTRAINT_STRING), resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_STRING)};
				m_comboBox.Items.Clear();
				m_comboBox.Items.AddRange(values);
				// The same queryIsTypeChangeable result drives both the combo box and the label.
				enableControls(m_keyConstraintInteractor.queryIsTypeChangeable(), false);
				m_label.Enabled = m_keyConstraintInteractor.queryIsTypeChangeable();
				// Setting SelectedIndex raises SelectedIndexChanged, which onConstraintTypeChanged
				// ignores while m_loading is set.
				switch (m_keyConstraintInteractor.Type)
				{
					
					case 1: 
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.PRIMARY_KEY_CONSTRAINT_STRING));
						break;
					
					
					// A foreign key gets a list holding only the foreign-key entry, and the
					// control is forced off, so its type cannot be switched here.
					case 2: 
						object[] values2 = new object[]{resourceLoader.queryString(LocalizedResourcesConsts_Fields.FOREIGN_KEY_CONSTRAINT_STRING)};
						m_comboBox.Items.Clear();
						m_comboBox.Items.AddRange(values2);
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.FOREIGN_KEY_CONSTRAINT_STRING));
						enableControls(false, false);
						break;
					
					
					case 16: 
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_STRING));
						break;
					
					
					case 4: 
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(resourceLoader.queryString(LocalizedResourcesConsts_Fields.ALTERNATE_KEY_CONSTRAINT_STRING));
						break;
					
					
					// Any other Type value empties the list, so nothing is shown as selected.
					default: 
						m_comboBox.Items.Clear();
						break;
					
				}
			}
			else
			{
				enableControls(false, false);
				m_label.Enabled = false;
				clearControls();
			}
			}
			finally
			{
				// Clearing the flag in finally means a throwing resource or interactor call cannot
				// leave later user selections ignored.
				m_loading = false;
			}
		}
		
		/// <summary>
		/// Used to free resources, remove pointers to non-owned objects.
		/// </summary>
		~KeyConstraintType()
		{
			m_keyConstraintInteractor = null;
		}
		
		private void  onConstraintTypeChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Does nothing before an interactor is loaded or while load is making its own
			// selections.
			if (m_keyConstraintInteractor != null && !m_loading)
			{
				try
				{
					ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
					// The selected text is matched against the same localized strings load put in
					// the list, so the resource keys here and in load must agree.
					System.String typeText = m_comboBox.Text;
					if (typeText.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.PRIMARY_KEY_CONSTRAINT_STRING)) == 0)
					{
						// check if one of the columns is an ROWID Column
						bool rowidPresent = false;
						// Collects, comma-separated, every key column whose DataType equals
						// "ROWID".
						System.String columnNames = "";
						IColumnIterator itr = m_keyConstraintInteractor.KeyList;
						while (itr.hasMore())
						{
							IColumnInteraction column = itr.next();
							if (column.DataType.Equals("ROWID"))
							{
								rowidPresent = true;
								if (columnNames.Length != 0)
									columnNames = columnNames + "," + column.Name;
								else
									columnNames = column.Name;
							}
						}
						if (rowidPresent)
						{
							// For ROWID columns A and B the message text is "{A,B}".
							columnNames = "{" + columnNames + "}";
							System.String msg = System.String.Format("{0}", new System.Text.StringBuilder(columnNames).ToString());
							// After the message, load reselects the entry for the interactor's
							// unchanged Type; because load sets m_loading, that reselection does
							// not re-enter this handler.
							MessageBox.Show(msg, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
							// reset the values to the previous state
							load(m_keyConstraintInteractor);
						}
						else
							m_keyConstraintInteractor.Type = 1;
					}
					else if (typeText.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CONSTRAINT_STRING)) == 0)
					{
						// Unique maps back to 16, the same value load uses to select the unique
						// entry.
						m_keyConstraintInteractor.Type = 16;
					}
					else if (typeText.CompareTo(resourceLoader.queryString(LocalizedResourcesConsts_Fields.ALTERNATE_KEY_CONSTRAINT_STRING)) == 0)
					{
						m_keyConstraintInteractor.Type = 4;
					}
					
					// onDataChange comes from the base element; updateUI then passes the changed
					// constraint to the page's callback.
					onDataChange(source, event_Renamed);
					updateUI(m_keyConstraintInteractor);
				}
				catch (com.rational.rose.dm.util.InvalidOperationException e)
				{
					// The interactor may refuse a change by throwing this library's
					// InvalidOperationException; the message box is owned by the form that
					// contains the combo box.
					MessageBox.Show(m_comboBox.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
					// If any exception occurs then reset the values to the previous state
					load(m_keyConstraintInteractor);
					// After the reload, focus goes back to the combo box so the user can choose
					// again.
					m_comboBox.FindForm().ActiveControl = m_comboBox;
					return ;
				}
				
			}
		}
		
		private void  updateUI(IKeyConstraintInteraction keyConstraint)
		{
			// While the handler is detached, any selection change the page makes in its callback
			// cannot re-enter onConstraintTypeChanged.
			m_comboBox.SelectedIndexChanged -= m_selectedConstraintTypeChangedHandler;
			m_typeChangedHandler(this, new KeyConstraintChangeEvent(keyConstraint));
			m_comboBox.SelectedIndexChanged += m_selectedConstraintTypeChangedHandler;
		}
		
		/// <summary>
		/// These numbers equal the fallback sizes and tab indexes the constructor uses for the
		/// label and combo box.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public const int LABEL_WIDTH = 34;
			public const int LABEL_HEIGHT = 13;
			public const int LABEL_TAB_INDEX = 9;
			public const int COMBOBOX_WIDTH = 170;
			public const int COMBOBOX_HEIGHT = 21;
			public const int COMBOBOX_TAB_INDEX = 10;
		}
		
		/// <summary>
		/// The offsets equal the constructor's fallback offsets for the label and combo box.
		/// </summary>
		private struct ElementConsts_Fields
		{
			public const int THIS_ELEMENT_HEIGHT = 22;
			public const int LABEL_OFFSET_Y = 3;
			public const int COMBOBOX_OFFSET_X = 35;
			public const int COMBOBOX_OFFSET_Y = 0;
		}
	}
}
