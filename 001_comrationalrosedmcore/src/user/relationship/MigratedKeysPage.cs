/*
 * Builds the Migrated Keys tab from four elements: parent table, child table, parent constraint
 * selector and the migrated-keys column list. internalLoad loads the first three from the page
 * interactor. The column list is not loaded there. It is refreshed only when the constraint
 * element raises a KeyConstraintChangeEvent, which onConstraintChanged answers by reloading every
 * dependent element.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.relationship
{
	using System;
	
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.core.user.table;
	
	/// <summary>
	/// Property page showing the migrated keys of a relationship.
	/// </summary>
	internal class MigratedKeysPage : PropertyPage
	{
		private ChildTable m_childTable;
		private ParentTable m_parentTable;
		private ParentConstraint m_parentConstraint;
		/// <summary>
		/// Elements that must be reloaded whenever the parent constraint changes; the constructor
		/// puts only the column list here.
		/// </summary>
		private GUIElement[] m_dependentElements;
		private static int HELP_TOPIC_ID = 307;
		
		public MigratedKeysPage(System.Windows.Forms.TabControl theTabControl)
		{
			System.Collections.ArrayList tempDependentElements = new System.Collections.ArrayList(10);
			ParentTable theParentTable = new ParentTable(this);
			addGUIElement(theParentTable);
			m_parentTable = theParentTable;
			ChildTable theChildTable = new ChildTable(this);
			addGUIElement(theChildTable);
			m_childTable = theChildTable;
			ParentConstraint theParentConstraint = new ParentConstraint(this, new System.EventHandler(this.onConstraintChanged));
			addGUIElement(theParentConstraint);
			m_parentConstraint = theParentConstraint;
			MigratedKeysColumnList theMigratedKeysList = new MigratedKeysColumnList(this);
			addGUIElement(theMigratedKeysList);
			tempDependentElements.Add(theMigratedKeysList);
			
			this.TabIndex = 0;
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MIGRATED_KEYS_TAB_TEXT);
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
			
			// The temporary list is copied into a fixed array that onConstraintChanged walks.
			m_dependentElements = new GUIElement[tempDependentElements.Count];
			tempDependentElements.CopyTo(m_dependentElements);
		}
		
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		
		protected internal override void  internalLoad()
		{
			m_childTable.load(m_interactor);
			m_parentTable.load(m_interactor);
			m_parentConstraint.load(m_interactor);
		}
		
		
		private void  onConstraintChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Any other EventArgs from the constraint element is ignored, so dependents reload
			// only on a real key constraint change.
			if (event_Renamed is KeyConstraintChangeEvent)
			{
				int i = 0;
				int size = m_dependentElements.Length;
				while (i < size)
				{
					// Null entries are skipped, and each remaining dependent reloads from the
					// page's current interactor.
					if (m_dependentElements[i] != null)
						m_dependentElements[i].load(m_interactor);
					i++;
				}
			}
		}
	}
}
