using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	using Point = System.Drawing.Point;
	using ShortenName = com.rational.rose.dm.core.user.shared.elementAttributes.ShortenName;
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using ITableInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;
	using IKeyConstraintInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction;
	using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
	using PropertyPage = com.rational.rose.dm.core.user.foundation.PropertyPage;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

	/// <summary> The Constraints property sheet.  This is where you can name and describe predicates
	/// that describe the contents of tables.
	/// 
	/// </summary>
	/// <seealso cref="LocalizedResourcesConsts">
	/// </seealso>
	public class KeyConstraintsPage : PropertyPage, LocalizedResourcesConsts
	{
		/// <summary>
		/// When the interactor sets the selected element, it will call this method <p>
		/// Set the selected table to the combobox when the selection state becomes true
		/// </summary>
		public override IInteraction Selected
		{
			set
			{
				m_keyConstraintName.SelectedConstraint = (IKeyConstraintInteraction)value;
			}
		}
		private KeyConstraintName m_keyConstraintName;
		private GUIElement[] m_dependentElements;
		/// <summary>
		/// Upper bound for the slots below; optional elements that are skipped leave null slots at
		/// the end.
		/// </summary>
		private static readonly int NUM_DEPENDENT_ELEMENTS = 8;

		/// <summary>Constructs this Property page. </summary>
		/// <param name="theTabControl">The TabControl to put this PropertyPage into
		/// </param>
		/// <param name="interactor">The IInteractor to get the collaboration objects to display
		/// </param>
		public KeyConstraintsPage(System.Windows.Forms.TabControl theTabControl, ITableInteraction interactor) : base()
		{
			// set the size of the dialog area
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_WIDTH, 500);
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);

			// key constraint name
			addGUIElement(m_keyConstraintName = new KeyConstraintName(this, new EventHandler(this.onKeyConstraintChanged)));
			// Slots are filled in order, so elementIndex counts only the elements actually
			// created.
			m_dependentElements = new GUIElement[NUM_DEPENDENT_ELEMENTS];

			int elementIndex = 0;
			// sql name
			Point sqlNameLoc = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_SQLNAME_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_SQLNAME_LOC_Y, 32));
			m_dependentElements[elementIndex] = new ShortenName(this, sqlNameLoc, resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_SQLNAME_WIDTH, 72), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_SQLNAME_HEIGHT, 202));
			addGUIElement(m_dependentElements[elementIndex++]);

			m_dependentElements[elementIndex] = new KeyConstraintType(this, new EventHandler(this.onKeyConstraintChanged));
			addGUIElement(m_dependentElements[elementIndex++]);

			// Deferrable is created only when the database supports it, shifting later elements
			// down one slot.
			if (interactor.Schema.Database.querySupportsDeferrable())
			{
				m_dependentElements[elementIndex] = new Deferrable(this);
				addGUIElement(m_dependentElements[elementIndex++]);
			}

			// unique indicator
			Point uniqueLoc = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_LOC_Y, 122));
			m_dependentElements[elementIndex] = new Unique(this, uniqueLoc);
			addGUIElement(m_dependentElements[elementIndex++]);

			Point clusteredLoc = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_CLUSTERED_LOC_X, 90), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_CLUSTERED_LOC_Y, 122));
			// The location is computed anyway, but Clustered is created only when clustering is
			// supported.
			if (interactor.Schema.Database.querySupportsClustering())
			{
				m_dependentElements[elementIndex] = new Clustered(this, clusteredLoc);
				addGUIElement(m_dependentElements[elementIndex++]);
			}

			// fill factor
			m_dependentElements[elementIndex] = new FillFactor(this, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_FILLFACTOR_LOC_X, 180), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_FILLFACTOR_LOC_Y, 122)), interactor);
			addGUIElement(m_dependentElements[elementIndex++]);

			// field list
			m_dependentElements[elementIndex] = new KeyList(this, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_KEYLIST_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_KEYLIST_LOC_Y, 143)));
			addGUIElement(m_dependentElements[elementIndex++]);

			// comment
			Point commentLoc = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_COMMENT_LOC_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_COMMENT_LOC_Y, 269));
			m_dependentElements[elementIndex] = new KeyConstraintComment(this, commentLoc);
			addGUIElement(m_dependentElements[elementIndex++]);

			// add the tab page to the tab control
			TabIndex = 0;
			Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.KEY_CONSTRAINTS_TAB_TEXT);
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
		}

		/// <summary>
		/// Call this when created the element.
		/// </summary>
		protected internal override void  internalLoad()
		{
			// Loading the name element selects a constraint, which in turn loads the dependent
			// elements through onKeyConstraintChanged.
			m_keyConstraintName.load(m_interactor);
		}

		/// <summary> Call when when Help for the element is needed.
		/// 
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		private static readonly int HELP_TOPIC_ID = 303;

		/// <summary> Method for handling a key constraint change event</summary>
		/// <param name="source">the source of the event</param>
		/// <param name="event_Renamed">the event</param>
		private void onKeyConstraintChanged(Object source, System.EventArgs event_Renamed)
		{
			// Other EventArgs carry no constraint and are ignored.
			if (event_Renamed is KeyConstraintChangeEvent)
			{
				IKeyConstraintInteraction cons = ((KeyConstraintChangeEvent)event_Renamed).KeyConstraint;
				int numItems = m_dependentElements.Length;
				for (int i = 0; i < numItems; i++)
				{
					// Skips the unused slots left by unsupported optional elements.
					if (m_dependentElements[i] != null)
					{
						m_dependentElements[i].load(cons);
					}
				}
			}
		}
	}
}
