/*
 * Lets the user pick a domain package's DBMS from a drop-down list that load fills with the
 * package's supported DBMSs. m_dbmss holds the DBMS interactions in the same order as the list's
 * names, so a selected index maps straight to its interaction. Load detaches the selection handler
 * while it fills the list and selects, so only user choices write DBMS and mark the data changed.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.domainPackage
{
	/// <summary>
	/// The DBMS the domain package's domains are defined for, chosen among the supported ones; it
	/// can be changed only while the package allows it (while it holds no domains).
	/// </summary>
	internal class DBMSName : GUIElement
	{
		private struct ElementConsts_Fields
		{
			public const int LOC_X = 5;
			public const int LOC_Y = 5;
			public const int LABEL_WIDTH = 45;
			public const int COMBOBOX_WIDTH = 202;
			public const int COMBOBOX_HEIGHT = 21;
			public const int LABEL_OFFSET_Y = 3;
		}
		
		private Label m_label;
		private ComboBox m_comboBox;
		private IDomainPackageInteraction m_interactor;
		/// <summary>
		/// Parallel to m_comboBox.Items: entry i is the DBMS shown at list index i. This holds
		/// because the combo box is left unsorted.
		/// </summary>
		private ArrayList m_dbmss;
		private EventHandler m_onSelectionChangedHandler;
		/// <summary>
		/// Once enableControls sets it, nothing clears it, so the list stays disabled for the life
		/// of the element.
		/// </summary>
		private bool m_isReadOnlyModel;
		
		public virtual int Height
		{
			get
			{
				// Bottom edge of the combo box, 5 plus its height: for example 26 with the 21
				// pixel height set below. The domain package General page places its comment from
				// this value.
				return ElementConsts_Fields.LOC_Y + m_comboBox.Height;
			}
		}
		
		public DBMSName(TabPage theTabPage)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_dbmss = new ArrayList();
			m_label = new Label();
			m_comboBox = new ComboBox();
			// The label sits 3 pixels lower than the combo box, at (5, 8), and the combo box
			// starts right after the label's 45 pixel width, at x 50.
			m_label.Location = new Point(ElementConsts_Fields.LOC_X, ElementConsts_Fields.LOC_Y + ElementConsts_Fields.LABEL_OFFSET_Y);
			m_label.Size = new Size(ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.COMBOBOX_HEIGHT - ElementConsts_Fields.LABEL_OFFSET_Y);
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DBMS_LABEL_TEXT);
			m_comboBox.Location = new Point(ElementConsts_Fields.LOC_X + ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.LOC_Y);
			m_comboBox.Size = new Size(ElementConsts_Fields.COMBOBOX_WIDTH, ElementConsts_Fields.COMBOBOX_HEIGHT);
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.TabIndex = 1;
			m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler = new EventHandler(onSelectionChanged);
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
				m_isReadOnlyModel = true;
			m_label.Enabled = enable;
			// The list is enabled only when all four hold: enable is true, no read only model, a
			// loaded interaction, and the package allows a DBMS change. Before load, the list
			// stays disabled.
			m_comboBox.Enabled = enable && !m_isReadOnlyModel && m_interactor != null && m_interactor.queryIsDBMSChangeable();
		}
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IDomainPackageInteraction) interactor;
			m_comboBox.SelectedIndexChanged -= m_onSelectionChangedHandler;
			m_comboBox.Items.Clear();
			m_dbmss.Clear();
			IDBMSIterator dbmss = m_interactor.querySupportedDBMSs();
			while (dbmss.hasMore())
			{
				IDBMSInteraction dbms = dbmss.next();
				m_dbmss.Add(dbms);
				m_comboBox.Items.Add(dbms.Name);
			}
			// FindStringExact returns -1 when the name is missing, which leaves no item selected;
			// with no DBMS set, the list also stays unselected.
			if (m_interactor.DBMS != null)
				m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.DBMS.Name);
			m_comboBox.SelectedIndexChanged += m_onSelectionChangedHandler;
		}
		
		private void  onSelectionChanged(Object source, EventArgs event_Renamed)
		{
			// Index -1 means no selection, for example after Items.Clear, and must not be used to
			// index m_dbmss.
			if (m_comboBox.SelectedIndex < 0)
				return ;
			m_interactor.DBMS = (IDBMSInteraction) m_dbmss[m_comboBox.SelectedIndex];
			onDataChange();
		}
	}
}
