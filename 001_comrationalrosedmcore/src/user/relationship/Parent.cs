/*
 * Group box on the general page that edits the parent end of a relationship: a role text box and a
 * cardinality combo with two localized choices. load copies the interactor's ParentRole and
 * ParentCardinality into the controls and keeps the interactor. The role is written back when
 * focus leaves the text box, and the cardinality when the combo selection changes. Each write is
 * followed by onDataChange. Cardinality 1 shows as zero-to-one, and any other value shows as one,
 * which is written back as 2.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	
	/// <summary>
	/// Container in the general page showing the parent information about a relationship.
	/// </summary>
	public class Parent : GUIElement
	{
		/// <summary>
		/// Top-left corner of the group box on the tab page, supplied by the caller.
		/// </summary>
		private System.Drawing.Point m_elementPosition;
		private System.Windows.Forms.GroupBox m_groupBox;
		private System.Windows.Forms.TextBox m_roleEdit;
		private System.Windows.Forms.ComboBox m_cardinalityComboBox;
		/// <summary>
		/// Set by load; the change handlers write through it.
		/// </summary>
		private IRelationshipInteraction m_interactor;
		
		public static string ZERO_TO_ONE_STRING;
		public static string ONE_STRING;
		
		public virtual int Height
		{
			get
			{
				// Returns the constant THIS_ELEMENT_HEIGHT (22), not the group box's actual
				// height.
				return ElementConsts.THIS_ELEMENT_HEIGHT;
			}
			
		}
		
		public Parent(TabPage theTabPage, Point elementPosition) : base()
		{
			m_elementPosition = elementPosition;
			m_cardinalityComboBox = new System.Windows.Forms.ComboBox();
			m_groupBox = new System.Windows.Forms.GroupBox();
			m_roleEdit = new System.Windows.Forms.TextBox();
			System.Windows.Forms.Label cardinalityLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label roleLabel = new System.Windows.Forms.Label();
			
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			
			roleLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_LABEL_LOC_X, 9), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_LABEL_LOC_Y, 19));
			roleLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_LABEL_WIDTH, 30), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_LABEL_HEIGHT, 13));
			roleLabel.TabStop = false;
			roleLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.ROLE_LABEL_TEXT);
			roleLabel.AutoSize = true;
			m_roleEdit.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_EDIT_LOC_X, 64), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_EDIT_LOC_Y, 17));
			// The text box stretches with the tab page: with the default delta of 84, a 400-pixel
			// page gives a 316-pixel box.
			m_roleEdit.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_EDIT_WIDTH_DELTA, 84), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_ROLE_EDIT_HEIGHT, 20));
			m_roleEdit.TabIndex = 1;
			m_roleEdit.Text = "";
			// Every keystroke raises onDataChange, but the model only gets the new role on Leave,
			// through onRoleChanged.
			m_roleEdit.TextChanged += new System.EventHandler(this.onDataChange);
			m_roleEdit.Leave += new System.EventHandler(this.onRoleChanged);
			m_roleEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
			
			cardinalityLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_LABEL_LOC_X, 9), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_LABEL_LOC_Y, 47));
			cardinalityLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_LABEL_WIDTH, 55), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_LABEL_HEIGHT, 13));
			cardinalityLabel.TabStop = false;
			cardinalityLabel.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CARDINALITY_LABEL_TEXT);
			cardinalityLabel.AutoSize = true;
			
			m_cardinalityComboBox.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_CBOX_LOC_X, 64), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_CBOX_LOC_Y, 43));
			m_cardinalityComboBox.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_CBOX_WIDTH, 235), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_CARD_CBOX_HEIGHT, 21));
			m_cardinalityComboBox.TabIndex = 3;
			// DropDownList stops free typing, so Text is either one of the two cardinality strings
			// or empty when nothing is selected.
			m_cardinalityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cardinalityComboBox.SelectedIndexChanged += new System.EventHandler(this.onCardinalityChanged);
			
			m_groupBox.Location = new Point(m_elementPosition.X, m_elementPosition.Y);
			// Without a resource value, the width delta falls back to
			// ElementConsts.GROUPBOX_WIDTH_DELTA (10).
			m_groupBox.Size = new System.Drawing.Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_GRPBOX_WIDTH_DELTA, ElementConsts.GROUPBOX_WIDTH_DELTA), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.RELSHIP_PARENT_GRPBOX_HEIGHT, 75));
			m_groupBox.TabStop = false;
			m_groupBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PARENT_LABEL_TEXT);
			m_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
			
			theTabPage.Controls.Add(m_groupBox);
			m_groupBox.Controls.Clear();
			m_groupBox.Controls.AddRange(new Control[]{roleLabel, m_roleEdit, cardinalityLabel, m_cardinalityComboBox});
			
			System.Object[] cardinalityItems;
			// The static constructor has already loaded both strings before any instance is built,
			// so the items are the localized texts.
			cardinalityItems = new System.Object[]{ZERO_TO_ONE_STRING, ONE_STRING};
			m_cardinalityComboBox.Items.Clear();
			m_cardinalityComboBox.Items.AddRange(cardinalityItems);
		}
		
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_cardinalityComboBox.Enabled = enable;
			m_cardinalityComboBox.BackColor = enable?SystemColors.Window:SystemColors.Control;
			m_roleEdit.Enabled = enable;
			m_roleEdit.BackColor = enable?SystemColors.Window:SystemColors.Control;
		}
		
		
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IRelationshipInteraction) interactor;
			// Setting Text raises TextChanged, so loading alone triggers onDataChange through the
			// role box.
			m_roleEdit.Text = m_interactor.ParentRole;
			// Setting SelectedIndex raises SelectedIndexChanged when the index changes, so
			// onCardinalityChanged writes the value back during load. For example, a stored 3
			// shows as one and is written back as 2.
			if (m_interactor.ParentCardinality == 1)
				m_cardinalityComboBox.SelectedIndex = m_cardinalityComboBox.FindStringExact(ZERO_TO_ONE_STRING);
			else
				m_cardinalityComboBox.SelectedIndex = m_cardinalityComboBox.FindStringExact(ONE_STRING);
		}
		
		
		~Parent()
		{
			m_interactor = null;
		}
		
		
		private void  onCardinalityChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// An empty selection does not match the zero-to-one text and so falls to 2, the same
			// as choosing one.
			if (m_cardinalityComboBox.Text.CompareTo(ZERO_TO_ONE_STRING) == 0)
				m_interactor.ParentCardinality = 1;
			else
				m_interactor.ParentCardinality = 2;
			onDataChange(source, event_Renamed);
		}
		
		
		private void  onRoleChanged(System.Object source, System.EventArgs event_Renamed)
		{
			m_interactor.ParentRole = m_roleEdit.Text;
			onDataChange(source, event_Renamed);
		}
		/// <summary>
		/// Runs once before the first use of Parent, so both cardinality strings exist before any
		/// combo is filled or compared.
		/// </summary>
		static Parent() {
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			ONE_STRING = resourceLoader.queryString(LocalizedResourcesConsts_Fields.ONE);
			ZERO_TO_ONE_STRING = resourceLoader.queryString(LocalizedResourcesConsts_Fields.ZERO_TO_ONE);
		}
		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_WIDTH = 74;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int COMBOBOX_TAB_INDEX = 4;
		}
		private struct ElementConsts
		{
			/// <summary>
			/// Returned by the Height property.
			/// </summary>
			public static readonly int THIS_ELEMENT_HEIGHT = 22;
			public static readonly int LABEL_OFFSET_Y = 4;
			public static readonly int COMBOBOX_OFFSET_X = 75;
			public static readonly int COMBOBOX_OFFSET_Y = 2;
			public static readonly int GROUPBOX_WIDTH_DELTA = 10;
		}
	}
}
