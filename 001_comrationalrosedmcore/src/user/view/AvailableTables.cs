/*
 * Builds a tree of schemas with the tables and views that a view can take as members, and adds the
 * selected one to the view being edited. The constructor places four controls on the host control
 * at resource-supplied positions and sizes. load fills the tree and a path-keyed map from the view
 * interactor. Selecting a row enables Add only for member rows, and Add looks up the entity by the
 * row's tree path, adds it to the view and notifies the owner through the supplied handler. The
 * Add button stays disabled until a member row is selected, so the click handler runs only after
 * load has set the interactor.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> Lists the tables and views that can be added as members of a view.
	/// </summary>
	public class AvailableTables:GUIElement
	{
		private Button m_addButton = new System.Windows.Forms.Button();
		private CheckBox m_showAllSchemaCheckBox = new System.Windows.Forms.CheckBox();
		private Label m_label = new System.Windows.Forms.Label();
		private TreeView m_treeView = new System.Windows.Forms.TreeView();
		
		private IViewInteraction m_interactor;
		/// <summary>
		/// Maps schema name + PathSeparator + member name to its table or view interaction, the
		/// same text TreeNode.FullPath gives for that member's node. With the default "\"
		/// separator, schema SALES and table ORDERS give the key "SALES\ORDERS".
		/// </summary>
		private System.Collections.Hashtable m_entities = new System.Collections.Hashtable(); /* Hashtable<ViewMemberInteraction> */

		/// <summary>
		/// Called after a member is added, with a ViewMemberChangeEvent carrying the added entity.
		/// </summary>
		private EventHandler m_viewMemberChangedHandler;
		
		public AvailableTables(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition, EventHandler viewMemberChangedHandler)
		{
			m_viewMemberChangedHandler = viewMemberChangedHandler;

			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();

			m_addButton.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			// Every position and size here is read from the resource loader, and the number after
			// each key is the fallback when the resource gives none.
			m_addButton.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_ADDBTN_LOC_X, 215) , rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_ADDBTN_LOC_Y, 35));
			m_addButton.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_ADDBTN_SIZE_X, 75), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_ADDBTN_SIZE_Y, 23));
			m_addButton.TabIndex = 10;
			m_addButton.Text = rl.queryString(LocalizedResourcesConsts_Fields.ADD_WITH_ARROW_BUTTON_TEXT);
            // Stays disabled until a member row rather than a schema row is selected.
            m_addButton.Enabled = false;

			this.m_addButton.Click += new System.EventHandler(this.onClickAdd);

			m_showAllSchemaCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			m_showAllSchemaCheckBox.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_CHKBOX_LOC_X, 104), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_CHKBOX_LOC_Y, 19));
			m_showAllSchemaCheckBox.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_CHKBOX_SIZE_X, 107), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_CHKBOX_SIZE_Y, 13));
			m_showAllSchemaCheckBox.TabIndex = 4;
			m_showAllSchemaCheckBox.Text = rl.queryString(LocalizedResourcesConsts_Fields.SHOW_ALL_SCHEMAS_CHECKBOX_TEXT);
			m_showAllSchemaCheckBox.Checked = true;
			// Created checked but hidden, and nothing in this class shows it.
			m_showAllSchemaCheckBox.Visible = false;
			
			m_label.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_LABEL_LOC_X, 10) , rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_LABEL_LOC_Y, 19));
			m_label.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_LABEL_SIZE_X, 100), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_LABEL_SIZE_Y, 13));
			m_label.TabIndex = 6;
			m_label.TabStop = false;
			m_label.Text = rl.queryString(LocalizedResourcesConsts_Fields.AVAILABLE_MEMBERS_LABEL_TEXT);
			m_label.AutoSize = true;

			m_treeView.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
			m_treeView.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_TREE_LOC_X, 10), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_TREE_LOC_Y, 34));
			m_treeView.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_TREE_SIZE_X, 198), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILTBLS_TREE_SIZE_Y, 106));
			m_treeView.TabIndex = 8;
			m_treeView.Indent = 19;
			// Sorting reorders the rows alphabetically, but lookups go by path rather than by
			// index, so the map stays valid.
			m_treeView.Sorted = true;
			m_treeView.HideSelection = false;

	    	m_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.onAfterSelectMember);
						
			theControl.Controls.Add(m_showAllSchemaCheckBox);
			theControl.Controls.Add(m_label);
			theControl.Controls.Add(m_treeView);
			theControl.Controls.Add(m_addButton);
		}
		
		/// <summary>
		/// Nothing to reset here, because load itself empties the tree and the map.
		/// </summary>
		public override void clearControls()
		{
  		}
		
		/// <summary>
		/// Only a read-only model changes anything, and `enable` is not consulted.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			if (readOnlyModel)
			{
				m_treeView.Enabled = false;
				m_treeView.BackColor = System.Drawing.SystemColors.Control;
			}
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (IViewInteraction)interactor;
			if (m_interactor.queryIsFromInfoAvailable())
			{
				m_label.Visible = true;
				m_treeView.Visible = true;
				m_addButton.Visible = true;

				// Clearing both the tree and the map keeps them in step when load runs again for
				// another view.
				m_treeView.Nodes.Clear();
				m_entities.Clear();
				// Redrawing is suspended while many nodes are added and resumes at EndUpdate.
				m_treeView.BeginUpdate();

				ISchemaIterator schemaIter = m_interactor.querySchemasContainingAvailableEntities();
				while (schemaIter.hasMore())
				{
					ISchemaInteraction schema = schemaIter.next();
					TreeNode schemaNode = m_treeView.Nodes.Add(schema.Name);

                    for (ITableIterator tableIter = schema.Tables; tableIter.hasMore(); )
					{
						ITableInteraction table = tableIter.next();
						schemaNode.Nodes.Add(table.Name);
						// The key is built to equal the FullPath of the node just added, which is
						// how onClickAdd finds the entity again.
						m_entities[schema.Name + m_treeView.PathSeparator + table.Name] = table;
					}
					for (IViewIterator viewIter = schema.Views; viewIter.hasMore(); )
					{
						IViewInteraction view = viewIter.next();
						schemaNode.Nodes.Add(view.Name);
						m_entities[schema.Name + m_treeView.PathSeparator + view.Name] = view;
					}
				}

				m_treeView.ExpandAll();
				m_treeView.EndUpdate();
			}
			else
			{
				// Hidden rather than cleared, so any rows from an earlier load stay in the tree.
				m_label.Visible = false;
				m_treeView.Visible = false;
				m_addButton.Visible = false;
			}
		}
		
		private void onAfterSelectMember(Object source, TreeViewEventArgs event_Renamed)
		{
			// Schema rows are roots, so their FullPath has no separator, while member rows have
			// one. For example "SALES" disables Add and "SALES\ORDERS" enables it.
			if (m_treeView.SelectedNode.FullPath.IndexOf(m_treeView.PathSeparator) == -1)
				m_addButton.Enabled = false;
			else
				m_addButton.Enabled = true;
        }

        private void onClickAdd(Object source, EventArgs event_Renamed)
        {
            if (m_treeView.SelectedNode != null) {
                // The map holds both tables and views, so the entry is read through the common
                // IEntityInteraction type.
                IEntityInteraction interaction = (IEntityInteraction) m_entities[m_treeView.SelectedNode.FullPath];
                m_interactor.addViewMember(interaction);
                // The owner is told only after the interactor has recorded the new member.
                m_viewMemberChangedHandler(this, new ViewMemberChangeEvent(interaction));
            }
		}
	}
}
