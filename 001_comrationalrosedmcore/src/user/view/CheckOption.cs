/*
 * Edits whether a view is updateable and which check option it uses, writing each change straight
 * to the view interactor. The constructor lays out a check box, a label and a drop-down list; when
 * the database does not let updateability be chosen, it hides the box and leaves the label and
 * list at the start position. load fills the list with the localized names of the codes the view
 * offers, then sets the box and the selection from the view. The handlers map the selected text
 * back to the codes 0, 1 or 2. enableCheckOption detaches the list handler while it resets the
 * selection, so that reset is not written back.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> Edits whether a view is updateable and its check option.
	/// </summary>
	public class CheckOption:GUIElement
	{
		/// <summary>
		/// Codes the interactor uses for the check option. load turns them into localized text and
		/// onCheckOptionChanged turns the text back into codes.
		/// </summary>
		private const int CHECK_OPTION_NONE = 0;
		private const int CHECK_OPTION_LOCAL = 1;
		private const int CHECK_OPTION_CASCADE = 2;

		private CheckBox m_updateableCheckBox = new System.Windows.Forms.CheckBox();
		private Label m_label = new System.Windows.Forms.Label();
		private ComboBox m_comboBox = new System.Windows.Forms.ComboBox();

		private IViewInteraction m_interactor;
		private EventHandler m_checkOptionChangedHandler;

		/// <summary>
		/// Reports the list's height so the caller can place the next element below this row.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return m_comboBox.Height;
			}
		}

		/// <summary>
		/// The interactor is used here only to choose the layout; m_interactor is not set until
		/// load.
		/// </summary>
		public CheckOption(TabPage theTabPage, IViewInteraction interactor, Point elementPosition)
		{
			Point loc = elementPosition;

			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();

			m_updateableCheckBox.Location = loc;
			m_updateableCheckBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_UPDATEABLECHECKBOX_WIDTH, 100), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_UPDATEABLECHECKBOX_HEIGHT, 21));
			m_updateableCheckBox.TabIndex = 10;
			m_updateableCheckBox.Text = rl.queryString(LocalizedResourcesConsts_Fields.UPDATEABLE_CHECKBOX_TEXT);
			m_updateableCheckBox.CheckedChanged += new System.EventHandler(onDataChange);
			m_updateableCheckBox.CheckedChanged += new System.EventHandler(onCheckedChangedCheckOption);
			
			int deltaX = rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_ELEMENT_OFFSET, 106);
			// Shows the updateable box only when the view's database lets updateability be chosen.
			if (!interactor.Schema.Database.queryIsViewUpdateableOptional()){
				m_updateableCheckBox.Visible = false;
			} else {
				// With the default offset of 106 and a start x of 5, the label goes to x 111 and
				// the list to 111 + 110 = 221.
				loc.X = loc.X + deltaX;
			}

			// The label sits 3 pixels lower so its text lines up with the list.
			m_label.Location = new System.Drawing.Point(loc.X, loc.Y + 3);
			m_label.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_LABEL_WIDTH, 100), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_LABEL_HEIGHT, 13));
			m_label.TabIndex = 12;
			m_label.TabStop = false;
			m_label.Text = rl.queryString(LocalizedResourcesConsts_Fields.CHECK_OPTION_LABEL_TEXT);

			m_comboBox.Location = new System.Drawing.Point(loc.X + 110, loc.Y);
			m_comboBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_COMBOBOX_WIDTH, 109), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_CHECKOPTION_COMBOBOX_HEIGHT, 21));
			m_comboBox.TabIndex = 14;
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_comboBox.SelectedIndexChanged += new System.EventHandler(onDataChange);
			// The delegate is kept in a field so enableCheckOption can detach and re-attach this
			// same handler.
			m_comboBox.SelectedIndexChanged += m_checkOptionChangedHandler = new System.EventHandler(this.onCheckOptionChanged);

			theTabPage.Controls.Add(m_updateableCheckBox);
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
		}
		
		~CheckOption()
		{
			m_interactor = null;
		}
		
		public override void clearControls()
		{
			// Removing a newly created delegate works because delegates with the same target and
			// method compare equal. Unchecking here therefore does not write Updateable = false to
			// the view, although onDataChange still fires.
			m_updateableCheckBox.CheckedChanged -= new System.EventHandler(onCheckedChangedCheckOption);
			m_updateableCheckBox.Checked = false;
			m_updateableCheckBox.CheckedChanged += new System.EventHandler(onCheckedChangedCheckOption);
			m_comboBox.Items.Clear();
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			// In a read-only model every control is disabled and the label mirrors the box.
			// Otherwise the list is usable only when enabled and the box is checked.
			if (readOnlyModel)
			{
				if (m_updateableCheckBox.Checked )
					m_label.Enabled = true;
				else
					m_label.Enabled = false;

				m_updateableCheckBox.Enabled = false;
				m_comboBox.Enabled = false;
				// always set the combox readonly instead of just "Read&Update at ALL time"
				m_comboBox.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				m_updateableCheckBox.Enabled = enable;
				if (enable && m_updateableCheckBox.Checked)
				{
					m_label.Enabled = true;
					m_comboBox.Enabled = true;
					m_comboBox.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					m_label.Enabled = false;
					m_comboBox.Enabled = false;
					m_comboBox.BackColor = System.Drawing.SystemColors.Control;
				}
			}
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IViewInteraction)interactor;
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			if (m_interactor.queryIsFromInfoAvailable())
			{
				enableControls(true, false);

				m_comboBox.Items.Clear();

				ICheckOptionIterator checkOptionIter = m_interactor.queryAvailableCheckOptions();
				while (checkOptionIter.hasMore())
				{
					int checkOption = checkOptionIter.next();

					switch (checkOption)
					{
						case CHECK_OPTION_NONE :
							m_comboBox.Items.Add(rl.queryString(LocalizedResourcesConsts_Fields.NONE_CHECK_OPTION_TEXT));
							break;

						case CHECK_OPTION_LOCAL :
							m_comboBox.Items.Add(rl.queryString(LocalizedResourcesConsts_Fields.LOCAL_CHECK_OPTION_TEXT));
							break;

						case CHECK_OPTION_CASCADE :
							m_comboBox.Items.Add(rl.queryString(LocalizedResourcesConsts_Fields.CASCADE_CHECK_OPTION_TEXT));
							break;
					}
				}

				// With no selection the list text matches none of the option names, so
				// onCheckOptionChanged writes no code.
				m_comboBox.SelectedIndex = -1;

				bool isUpdateable = m_interactor.Updateable;

				// Changing Checked runs onCheckedChangedCheckOption, which writes the same value
				// back and resets the list. If the value is unchanged, no event fires.
				m_updateableCheckBox.Checked = isUpdateable;

				// When updateable, this selects the first offered option with the handler
				// detached. The lines below then replace it with the view's stored option.
				enableCheckOption(isUpdateable);

				if (isUpdateable)
				{
					// The stored code is mapped to its localized text and then to its list index.
					// FindStringExact returns -1 when the text is not listed, which clears the
					// selection. Setting SelectedIndex fires onCheckOptionChanged, which writes
					// the same code back.
					int checkOption = m_interactor.CheckOption;
					if (checkOption == CHECK_OPTION_NONE)
					{
						m_comboBox.SelectedIndex = m_comboBox.FindStringExact(rl.queryString(LocalizedResourcesConsts_Fields.NONE_CHECK_OPTION_TEXT));
					}
					else
					{
						if (CHECK_OPTION_LOCAL == checkOption)
						{
							m_comboBox.SelectedIndex = m_comboBox.FindStringExact(rl.queryString(LocalizedResourcesConsts_Fields.LOCAL_CHECK_OPTION_TEXT));
						}
						else
						{
							if (CHECK_OPTION_CASCADE == checkOption)
							{
								m_comboBox.SelectedIndex = m_comboBox.FindStringExact(rl.queryString(LocalizedResourcesConsts_Fields.CASCADE_CHECK_OPTION_TEXT));
							}
						}
					}
				}
			}
			else
			{
				clearControls();
				enableControls(false, false);
			}
		}
		
		/// <summary>
		/// Turning the box on shows the first listed option, but the view's CheckOption stays as it
		/// was until the user picks one, because enableCheckOption selects with the handler
		/// detached.
		/// </summary>
		private void onCheckedChangedCheckOption(System.Object source, EventArgs event_Renamed)
		{
			enableCheckOption(m_updateableCheckBox.Checked);
			m_interactor.Updateable = m_updateableCheckBox.Checked;
			onDataChange();
		}
		
		private void onCheckOptionChanged(System.Object source, EventArgs event_Renamed)
		{
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();

			// The list text is compared with each localized name. Text that matches none leaves
			// the view's CheckOption unchanged.
			if (m_comboBox.Text.CompareTo(rl.queryString(LocalizedResourcesConsts_Fields.NONE_CHECK_OPTION_TEXT)) == 0)
				m_interactor.CheckOption = CHECK_OPTION_NONE;
			else
				if (m_comboBox.Text.CompareTo(rl.queryString(LocalizedResourcesConsts_Fields.LOCAL_CHECK_OPTION_TEXT)) == 0)
					m_interactor.CheckOption = CHECK_OPTION_LOCAL;
				else
					if (m_comboBox.Text.CompareTo(rl.queryString(LocalizedResourcesConsts_Fields.CASCADE_CHECK_OPTION_TEXT)) == 0)
						m_interactor.CheckOption = CHECK_OPTION_CASCADE;
			onDataChange();
		}

		/// <summary>
		/// Sets the label and list enabled state and colour, and moves the selection to the first
		/// item when enabled or to none when disabled. The check-option handler is detached around
		/// this so the reset does not reach the interactor.
		/// </summary>
		private void enableCheckOption(bool enable)
		{
			m_label.Enabled = enable;
			m_comboBox.Enabled = enable;

			m_comboBox.SelectedIndexChanged -= m_checkOptionChangedHandler;

			if (enable)
			{
				m_comboBox.BackColor = System.Drawing.SystemColors.Window;
				m_comboBox.SelectedIndex = 0;
			}
			else
			{
				m_comboBox.BackColor = System.Drawing.SystemColors.Control;
				m_comboBox.SelectedIndex = -1;
			}

			m_comboBox.SelectedIndexChanged += m_checkOptionChangedHandler;
		}
	}
}
