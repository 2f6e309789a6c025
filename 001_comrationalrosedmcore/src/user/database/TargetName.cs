/*
 * Builds a label and drop-down list on a given tab page for picking a database target, and keeps
 * the list in step with an IDatabaseInteraction. The constructor lays out and adds both controls.
 * load must then run to store the interaction, fill the list, select the current target and set
 * the enabled state. Each later selection goes through onTargetChanged, which writes the name back
 * and reports a data change, or shows the error and restores the previous selection.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.database
{
	using System;
	using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
	using IDatabaseInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction;
	using ITargetIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITargetIterator;
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

	public class TargetName:GUIElement, LocalizedResourcesConsts
	{
		/// <summary>
		/// Set by load; onTargetChanged dereferences it, so load must run before any selection
		/// change.
		/// </summary>
		private IDatabaseInteraction m_interactor;
		private System.Windows.Forms.ComboBox m_comboBox;
		/// <summary>
		/// Pixel layout numbers, passed with each resource key below; the combo box starts at x 50,
		/// just right of the label's 5 plus 37.
		/// </summary>
		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_WIDTH = 37;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_LEFT = 5;
			public static readonly int LABEL_TOP = 59;
			public static readonly int COMBOBOX_WIDTH = 193;
			public static readonly int COMBOBOX_HEIGHT = 21;
			public static readonly int COMBOBOX_LEFT = 50;
			public static readonly int COMBOBOX_TOP = 56;
			public static readonly int COMBOBOX_TAB_INDEX = 3;
		}

		public TargetName(System.Windows.Forms.TabPage theTabPage)
		{
			System.Windows.Forms.Label targetLabel = new System.Windows.Forms.Label();
			m_comboBox = new System.Windows.Forms.ComboBox();

			//
			// Resize
			//
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			//
			// targetLabel
			//
			targetLabel.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_LABEL_LEFT, ControlPropertyConsts.LABEL_LEFT), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_LABEL_TOP, ControlPropertyConsts.LABEL_TOP));
			targetLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_LABEL_WIDTH, ControlPropertyConsts.LABEL_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_LABEL_HEIGHT, ControlPropertyConsts.LABEL_HEIGHT));
			targetLabel.TabStop = false;
			targetLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TARGET_LABEL_TEXT);
			targetLabel.AutoSize = true;

			//
			// targetComboBox
			//
			m_comboBox.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_COMBO_LEFT, ControlPropertyConsts.COMBOBOX_LEFT), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_COMBO_TOP, ControlPropertyConsts.COMBOBOX_TOP));
			m_comboBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_COMBO_WIDTH, ControlPropertyConsts.COMBOBOX_WIDTH), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.DATABASE_TARGET_NAME_COMBO_HEIGHT, ControlPropertyConsts.COMBOBOX_HEIGHT));
			m_comboBox.TabIndex = ControlPropertyConsts.COMBOBOX_TAB_INDEX;
			// DropDownList accepts only listed entries, so the Text read in onTargetChanged is a
			// loaded target name, or empty with no selection.
			m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_comboBox.SelectedIndexChanged += new System.EventHandler(onTargetChanged);

			// The label is kept in no field; the tab page's control collection holds it.
			theTabPage.Controls.Add(targetLabel);
			theTabPage.Controls.Add(m_comboBox);
		}
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_comboBox.Enabled = enable;
			// A disabled list gets the grey Control background instead of Window.
			m_comboBox.BackColor = (enable)?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
		}
		public override void load(IInteraction interactor)
		{
			m_interactor = (IDatabaseInteraction)interactor;
			ITargetIterator targets = m_interactor.querySupportedTargets();
			// Clearing first lets load run again without duplicating entries.
			m_comboBox.Items.Clear();
			while (targets.hasMore())
				m_comboBox.Items.Add(targets.next().Name);
			// FindStringExact gives -1 when Target is not listed, leaving nothing selected. A
			// changed SelectedIndex raises SelectedIndexChanged, so onTargetChanged also runs and
			// writes the same name back.
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.Target);
			// Only the interaction's changeability decides whether the list is enabled.
			enableControls(m_interactor.queryIsTargetChangeable(), false);
		}
		~TargetName()
		{
			m_interactor = null;
		}
		private void onTargetChanged(System.Object source, System.EventArgs event_Renamed)
		{
			try
			{
				// If this setter throws InvalidOperationException, onDataChange is skipped.
				m_interactor.Target = m_comboBox.Text;
				onDataChange(source, event_Renamed);
			}
			catch (InvalidOperationException iox)
			{
				System.Windows.Forms.MessageBox.Show(m_comboBox.FindForm(), iox.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.MessageBoxButtons.OK);
				// Re-selecting the interaction's current Target undoes the user's choice, raising
				// SelectedIndexChanged again and re-entering this method with that name.
				m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.Target);
			}
		}
	}
}
