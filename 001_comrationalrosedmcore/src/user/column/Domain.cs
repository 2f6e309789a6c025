/*
 * Shows the domain a column depends on as a label and a sorted drop-down list. The list's width
 * follows the host control, and it is anchored to the right edge. load fills the list with
 * wrappers around each available domain interaction, selects the column's current domain by name
 * and notifies the owner through typeChangedHandler with a DomainChangeEvent. Choosing a domain
 * runs onDomainChanged, which checks the ROWID rules. It then either reloads to undo the choice,
 * or writes DependingOnDomain, notifies the owner again and calls onDataChange.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction;
using System.Drawing;

namespace com.rational.rose.dm.core.user.column
{
	public class Domain: GUIElement
	{
		private Label m_DomainLabel;
		private ComboBox m_DomainComboBox;
		/// <summary>
		/// This is the owner's callback, called with this element as sender and a DomainChangeEvent
		/// after load and after each accepted domain choice.
		/// </summary>
		private EventHandler m_typeChangedHandler;
		private IColumnInteraction m_interactor;
		private EventHandler m_DomainChangedHandler;
		
		public Domain(Control theControl, EventHandler typeChangedHandler, Point elementPosition)
		{
			this.m_typeChangedHandler = typeChangedHandler;
			this.m_DomainLabel = new System.Windows.Forms.Label();
			this.m_DomainComboBox = new System.Windows.Forms.ComboBox();
			
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			this.m_DomainLabel.Location = new System.Drawing.Point(resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_LABEL_LOC_X, 9), resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_LABEL_LOC_Y, 21));
			this.m_DomainLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_LABEL_WIDTH, 52), resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_LABEL_HEIGHT, 13));
			this.m_DomainLabel.TabStop = false;
			this.m_DomainLabel.TabIndex = 11;
			this.m_DomainLabel.Text = resourceLoader.queryString(
				LocalizedResourcesConsts_Fields.DOMAIN_LABEL_TEXT);
			this.m_DomainLabel.AutoSize = true;
			this.m_DomainComboBox.Location = new System.Drawing.Point(resourceLoader
				.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_COMBO_BOX_LOC_X, 62), 
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.
				COLUMN_DOMAIN_COMBO_BOX_LOC_Y, 19));
			// The width is derived from the host. A 300-pixel-wide control gives 300 - 72 = 228
			// with the literal, and the right anchor keeps that margin when the host resizes.
			this.m_DomainComboBox.Size = new System.Drawing.Size(theControl.Width - 
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.
				COLUMN_DOMAIN_COMBO_BOX_WIDTH_OFFSET, 72), resourceLoader.queryInteger(
				LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_COMBO_BOX_HEIGHT, 21));
			this.m_DomainComboBox.TabIndex = 12;
			// DropDownList means only listed domains can be chosen. Sorted orders them by each
			// item's ToString text.
			this.m_DomainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_DomainComboBox.Sorted = true;
			this.m_DomainComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left | 
				System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_DomainComboBox.SelectedIndexChanged += m_DomainChangedHandler = new 
				System.EventHandler(onDomainChanged);
			
			theControl.Controls.Add(this.m_DomainLabel);
			theControl.Controls.Add(this.m_DomainComboBox);
		}
		
		public override void  clearControls()
		{
			// Detaching keeps this programmatic reset from reaching onDomainChanged.
			m_DomainComboBox.SelectedIndexChanged -= m_DomainChangedHandler;
			m_DomainComboBox.SelectedIndex = -1;
			m_DomainComboBox.SelectedIndexChanged += m_DomainChangedHandler;
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			// The list is rebuilt from scratch on each load so repeated loads don't duplicate
			// domains.
			m_DomainComboBox.Items.Clear();
			IDomainIterator iter = m_interactor.queryAvailableDependingOnDomains();
			while (iter.hasMore())
				m_DomainComboBox.Items.Add(new ComboBoxItem(this, iter.next()));
			
			String str;
			str = m_interactor.DependingOnDomain.Name;
			// An empty name means no domain (-1), and a name that isn't listed also yields -1 from
			// FindStringExact. With the handler attached, a found match runs onDomainChanged,
			// which writes the same domain back and notifies the owner.
			m_DomainComboBox.SelectedIndex = (str.Equals(""))?-1:m_DomainComboBox.FindStringExact(str);
			m_typeChangedHandler(this, new DomainChangeEvent(m_interactor));
			// The selection is applied again after the owner's handler has run, so whatever that
			// handler does to this combo, it ends up showing the model's domain.
			m_DomainComboBox.SelectedIndex = (str.Equals(""))?-1:m_DomainComboBox.FindStringExact(str);
			
			// readOnlyModel is always false here, so only domain changeability decides whether the
			// list is enabled.
			if (!m_interactor.queryIsDomainChangeable())
				enableControls(false, false);
			else
				enableControls(true, false);
		}
		/// <summary>
		/// When readOnlyModel is true, the combo is disabled and greyed whatever enable says, and
		/// the label is untouched. Otherwise both follow enable.
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_DomainComboBox.Enabled = false;
				m_DomainComboBox.BackColor = SystemColors.Control;
			}
			else
			{
				m_DomainLabel.Enabled = enable;
				m_DomainComboBox.Enabled = enable;
				m_DomainComboBox.BackColor = (enable == true?SystemColors.Window:SystemColors.Control);
			}
		}
		
		private void  onDomainChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// A cleared selection (index -1) has no SelectedItem and changes nothing.
			if (m_DomainComboBox.SelectedItem != null)
			{
				IDomainInteraction newDomain = ((ComboBoxItem) m_DomainComboBox.SelectedItem).IDomainInteraction;
				// A missing or void domain leaves type empty, so choosing no domain never trips
				// the ROWID checks.
				String type = "";
				if (newDomain != null && !(newDomain is VoidDomainInteractionTransitoryAdapter))
				{
					type = newDomain.DataType;
				}
				// ROWID rules: a primary-key column can't take a ROWID domain, and a table allows
				// only one ROWID column; a domain has no table. Reloading on rejection puts the
				// selection back to the model's domain.
				if (m_interactor.PrimaryKey && type.Equals("ROWID") && 
					!m_interactor.DataType.Equals(type))
				{
					// Both ROWID checks pass over a column whose own data type is already ROWID,
					// so such a column may pick a ROWID domain.
					MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().
						queryString(LocalizedResourcesConsts_Fields.PK_COL_CANNOT_BE_DOMAIN_ROWID), 
						GUIResources.queryGUIResources().queryResourceLoader().queryString(
						LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.
						MessageBoxButtons.OK);
					load(m_interactor);
				}
				else if (!(m_interactor is DomainInteractionTransitoryAdapter) && m_interactor.Table.queryHasROWIDColumn() && 
					type.Equals("ROWID") && 
					!m_interactor.DataType.Equals(type))
				{
					MessageBox.Show(GUIResources.queryGUIResources().queryResourceLoader().
						queryString(LocalizedResourcesConsts_Fields.ONE_ROWID_COLUMN_ALLOW), 
						GUIResources.queryGUIResources().queryResourceLoader().queryString(
						LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.
						MessageBoxButtons.OK);
					load(m_interactor);
				}
				else
				{
					// The accepted domain goes to the model first, then the owner is told, then
					// the base change notification runs.
					m_interactor.DependingOnDomain = ((ComboBoxItem) 
						m_DomainComboBox.SelectedItem).IDomainInteraction;
					m_typeChangedHandler(this, new DomainChangeEvent(m_interactor));
					base.onDataChange();
				}
			}
		}
		
		/// <summary>
		/// Pairs a domain interaction with its display name, so the combo can show names and still
		/// return the interaction that was chosen.
		/// </summary>
		private class ComboBoxItem
		{
			private void  InitBlock(Domain enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Returns the wrapped interaction, or null when the item was built with none.
			/// </summary>
			virtual public IDomainInteraction IDomainInteraction
			{
				get
				{
					IDomainInteraction res = null;
					if (m_interactor != null)
						res = m_interactor;
					return res;
				}
				
			}
			public Domain Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Domain enclosingInstance;
			private IDomainInteraction m_interactor;
			
			public ComboBoxItem(Domain enclosingInstance, IDomainInteraction interactor)
			{
				InitBlock(enclosingInstance);
				this.m_interactor = interactor;
			}
			/// <summary>
			/// Gives the text the combo displays, sorts by and matches with FindStringExact. A null
			/// interaction yields an empty string.
			/// </summary>
			public override System.String ToString()
			{
				System.String text = new System.Text.StringBuilder("").ToString();
				if (m_interactor != null)
					text = m_interactor.getName();
				return text;
			}
		}
	}
}
