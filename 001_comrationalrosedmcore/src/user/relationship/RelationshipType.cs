/*
 * Shows and edits whether a relationship is identifying, using a two-entry drop-down list on a tab
 * page. The constructor lays out a label and the list at fixed coordinates and hooks the selection
 * handler. load maps the interactor's Identifying flag to index 0 or 1 with that handler detached,
 * so filling the list does not write back to the model. A later user selection maps the index back
 * to the flag and reports the change. Once enableControls has seen a read-only model, the list
 * stays disabled, because nothing in the class ever clears that flag.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IRelationshipInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.relationship
{
	/// <summary>
	/// Whether the relationship is identifying (the migrated keys become part of the child's
	/// primary key) or non-identifying, below its name on the General page.
	/// </summary>
	public class RelationshipType : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LOC_X = 5;
			public const int LOC_Y = 31;
			public const int LABEL_WIDTH = 40;
			public const int COMBOBOX_WIDTH = 125;
			public const int COMBOBOX_HEIGHT = 21;
			public const int LABEL_OFFSET_Y = 3;
			/// <summary>
			/// These indices follow the order in which the two strings are added in the
			/// constructor. Reordering those Items.Add calls without changing these values would
			/// invert the mapping in both load and onSelectionChanged.
			/// </summary>
			public const int IDENTIFYING_INDEX = 0;
			public const int NON_IDENTIFYING_INDEX = 1;
		}
		
		private ComboBox m_comboBox;
		private IRelationshipInteraction m_interactor;
		private EventHandler m_onSelectionChangedHandler;
		private bool m_isReadOnlyModel;
		
		public RelationshipType(TabPage theTabPage)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Label label = new Label();
			m_comboBox = new ComboBox();
			// The label sits 3 pixels lower and is 3 pixels shorter than the 21-pixel list, so its
			// text lines up with the list's text: label at (5,34), size 40x18; list at (45,31),
			// size 125x21.
			label.Location = new Point(ElementConsts_Fields.LOC_X, ElementConsts_Fields.LOC_Y + ElementConsts_Fields.LABEL_OFFSET_Y);
			label.Size = new Size(ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.COMBOBOX_HEIGHT - ElementConsts_Fields.LABEL_OFFSET_Y);
			label.TabStop = false;
			label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TYPE_LABEL_TEXT);
			m_comboBox.Location = new Point(ElementConsts_Fields.LOC_X + ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.LOC_Y);
			m_comboBox.Size = new Size(ElementConsts_Fields.COMBOBOX_WIDTH, ElementConsts_Fields.COMBOBOX_HEIGHT);
			// DropDownList allows no typing, so after load the index can only be one of the two
			// entries.
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.TabIndex = 3;
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.IDENTIFYING_RELATIONSHIP));
			m_comboBox.Items.Add(resourceLoader.queryString(LocalizedResourcesConsts_Fields.NON_IDENTIFYING_RELATIONSHIP));
			// The delegate is kept in a field so load can remove it and add it back around its own
			// change of the selection.
			m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler = new EventHandler(onSelectionChanged);
			theTabPage.Controls.Add(label);
			theTabPage.Controls.Add(m_comboBox);
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// This flag only ever turns on. A later call with readOnlyModel false still leaves the
			// list disabled.
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_comboBox.Enabled = enable && !m_isReadOnlyModel;
		}
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IRelationshipInteraction) interactor;
			// Without this, setting SelectedIndex would raise SelectedIndexChanged, and
			// onSelectionChanged would write Identifying back and report a data change merely
			// because the page was loaded.
			m_comboBox.SelectedIndexChanged -= m_onSelectionChangedHandler;
			m_comboBox.SelectedIndex = m_interactor.Identifying ? ElementConsts_Fields.IDENTIFYING_INDEX : ElementConsts_Fields.NON_IDENTIFYING_INDEX;
			m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler;
		}
		
		private void  onSelectionChanged(Object source, EventArgs event_Renamed)
		{
			// Index 0 gives true. Index 1, the only other selectable value, gives false.
			m_interactor.Identifying = m_comboBox.SelectedIndex == ElementConsts_Fields.IDENTIFYING_INDEX;
			onDataChange();
		}
	}
}
