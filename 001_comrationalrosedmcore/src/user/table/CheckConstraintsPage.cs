/*
 * Lays out the check constraints tab: a CheckConstraintName element at the top, and three
 * dependent elements under it (expression, comment and deferrable flag). The name element receives
 * onCheckConstraintChanged as its handler. When that handler gets a CheckConstraintChangeEvent, it
 * loads every dependent element with the event's constraint. internalLoad passes the page's
 * interactor only to the name element, so this class loads the dependents only from that handler.
 * Setting Selected forwards a constraint to the name element.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using System.Drawing;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.column;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.table
{
	using TabControl = System.Windows.Forms.TabControl;
	
	/// <summary>
	/// Check constraints of a table, a column or a domain: the constraint name list with its New,
	/// Rename and Delete buttons, and the selected constraint's expression, comment and deferral.
	/// </summary>
	public class CheckConstraintsPage : PropertyPage, LocalizedResourcesConsts
	{
		public override IInteraction Selected
		{
			set
			{
				// The cast throws if the value is not a check constraint interaction; a null value
				// passes through as null.
				m_checkConstraintName.SelectedConstraint = (ICheckConstraintInteraction) value;
			}
		}
		
		private CheckConstraintName m_checkConstraintName;
		/// <summary>
		/// The elements that show the chosen constraint; they are reloaded together on each change
		/// event.
		/// </summary>
		private GUIElement[] m_dependentElements;
		private static int HELP_TOPIC_ID = 304;
		
		private struct PageConsts_Fields
		{
			public const int COMMENT_LOC_X = 5;
			/// <summary>
			/// The comment sits at a fixed y of 210, not one computed from the expression element's
			/// height.
			/// </summary>
			public const int COMMENT_LOC_Y = 210;
		}
		
		public CheckConstraintsPage(TabControl theTabControl, IInteraction interactor):base()
		{
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			this.Width = theTabControl.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			this.Height = theTabControl.Height - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			// Stored so internalLoad can hand it to the name element.
			m_interactor = interactor;
			
			addGUIElement(m_checkConstraintName = new CheckConstraintName(this, new EventHandler(this.onCheckConstraintChanged)));
			m_dependentElements = new GUIElement[3];
			addGUIElement(m_dependentElements[0] = new CheckConstraintExpression(this));
			addGUIElement(m_dependentElements[1] = new CheckConstraintComment(this, new Point(PageConsts_Fields.COMMENT_LOC_X, PageConsts_Fields.COMMENT_LOC_Y)));
			// Deferrable comes from the column namespace and is reused here.
			addGUIElement(m_dependentElements[2] = new com.rational.rose.dm.core.user.column.Deferrable(this));
			
			this.TabIndex = 0;
			this.Text = res.queryString(LocalizedResourcesConsts_Fields.CHECK_CONSTRAINTS_TAB_TEXT);
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
		}
		
		protected internal override void  internalLoad()
		{
			m_checkConstraintName.load(m_interactor);
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		private void  onCheckConstraintChanged(Object source, EventArgs event_Renamed)
		{
			// Any other EventArgs type is ignored, so the dependents keep what they show.
			if (event_Renamed is CheckConstraintChangeEvent)
			{
				ICheckConstraintInteraction constraint = ((CheckConstraintChangeEvent) event_Renamed).CheckConstraint;
				// Every dependent gets the same constraint, in array order: expression, comment,
				// then deferrable.
				for (int i = 0; i < m_dependentElements.Length; i++)
					m_dependentElements[i].load(constraint);
			}
		}
	}
}
