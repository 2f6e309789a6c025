/*
 * Lets the user pick a table's tablespace from a drop-down list. The list is rebuilt on each load
 * from the tablespaces the table interactor reports as available, with an empty entry first. load
 * selects the current tablespace by exact text match, falling back to the empty entry, and does so
 * with the selection handler detached so the model is not written during loading. A user selection
 * writes the selected string back and reports the change.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ITableInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;
using ITablespaceIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITablespaceIterator;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.shared.entityAttributes
{
	/// <summary>
	/// The tablespace a table is stored in, chosen among the tablespaces its database offers; an
	/// empty first entry leaves the table in the default tablespace.
	/// </summary>
	public class Tablespace : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LABEL_WIDTH = 72;
			public const int COMBOBOX_WIDTH = 202;
			public const int COMBOBOX_HEIGHT = 21;
			public const int LABEL_OFFSET_Y = 3;
		}
		
		private Label m_label;
		private ComboBox m_comboBox;
		private ITableInteraction m_interactor;
		private EventHandler m_onSelectionChangedHandler;
		private bool m_isReadOnlyModel;
		
		public virtual int Height
		{
			get
			{
				return m_comboBox.Height;
			}
		}
		
		public Tablespace(Control theControl, Point elementPosition)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label = new Label();
			m_comboBox = new ComboBox();
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + ElementConsts_Fields.LABEL_OFFSET_Y);
			// The label is 3 pixels lower and 3 pixels shorter than the 21-pixel list, so the
			// texts line up.
			m_label.Size = new Size(ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.COMBOBOX_HEIGHT - ElementConsts_Fields.LABEL_OFFSET_Y);
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.TABLESPACE_LABEL_TEXT);
			m_comboBox.Location = new Point(elementPosition.X + ElementConsts_Fields.LABEL_WIDTH, elementPosition.Y);
			m_comboBox.Size = new Size(ElementConsts_Fields.COMBOBOX_WIDTH, ElementConsts_Fields.COMBOBOX_HEIGHT);
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.TabIndex = 20;
			// The delegate is kept so load can detach and reattach this same handler.
			m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler = new EventHandler(onSelectionChanged);
			theControl.Controls.Add(m_label);
			theControl.Controls.Add(m_comboBox);
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_label.Enabled = enable;
			// A read-only model, once reported, keeps the list disabled, because the flag is never
			// cleared.
			m_comboBox.Enabled = enable && !m_isReadOnlyModel;
		}
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (ITableInteraction) interactor;
			// Clearing the items and setting SelectedIndex can both raise SelectedIndexChanged.
			// With the handler detached, neither writes to the model.
			m_comboBox.SelectedIndexChanged -= m_onSelectionChangedHandler;
			m_comboBox.Items.Clear();
			// Index 0 is always the empty entry. The available tablespaces follow from index 1 in
			// iterator order.
			m_comboBox.Items.Add("");
			ITablespaceIterator tablespaces = m_interactor.queryAvailableTablespaces();
			while (tablespaces.hasMore())
				m_comboBox.Items.Add(tablespaces.next().Name);
			// For example, with TS1 and TS2 available, a current value of TS2 finds index 2. A
			// value not in the list gives -1, and a null value gives 0. Both of those end on the
			// empty entry.
			int index = m_interactor.TableSpace != null ? m_comboBox.FindStringExact(m_interactor.TableSpace) : 0;
			m_comboBox.SelectedIndex = index < 0 ? 0 : index;
			m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler;
		}
		
		private void  onSelectionChanged(Object source, EventArgs event_Renamed)
		{
			// Choosing the empty entry writes an empty string, not null.
			m_interactor.TableSpace = (string) m_comboBox.SelectedItem;
			onDataChange();
		}
	}
}
