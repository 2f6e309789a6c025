/*
 * Builds the index tab of a table's property sheet: an IndexName selector at the top and dependent
 * elements below it for the selected index's properties, each placed from resource values with
 * fallbacks. The selector gets onIndexChanged as its name-changed handler. Each index it reports,
 * or null, is then loaded into every dependent element. Loading the page loads only the selector,
 * and the dependents are filled through that event.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.user.table;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.table 
{
	using TabPage = System.Windows.Forms.TabPage;
	using TabControl = System.Windows.Forms.TabControl;
	using EventArgs = System.EventArgs;
	using System.Drawing;
	
	public class IndexPage:PropertyPage, LocalizedResourcesConsts
	{
		public override IInteraction Selected
		{
			set
			{
				// A null value passes through the cast and clears the selection.
				m_IndexName.SelectedConstraint = (IIndexInteraction) value;
			}
			
		}
		private IndexName m_IndexName;
		private com.rational.rose.dm.core.user.foundation.GUIElement[] m_dependentElements;
		/// <summary>
		/// Eight slots, but the constructor fills six, or seven when deferrable is supported; the
		/// load loops skip the null slots.
		/// </summary>
		private static int NUM_DEPENDENT_ELEMENTS = 8;
		
		private static int HELP_TOPIC_ID = 303;
		
		public IndexPage(TabControl theTabControl, ITableInteraction interactor):base()
		{
			
			// Check to set height and width of the window
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();

			// The page is sized from the tab control: a 500 by 400 control with the fallback
			// deltas gives a 490 by 376 page.
			this.Width = theTabControl.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			this.Height = theTabControl.Height - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);


			// The selector's constructor raises no change event, so m_dependentElements is created
			// before onIndexChanged can run from a selection.
			addGUIElement(m_IndexName = new IndexName(this, new EventHandler(this.onIndexChanged)));
			
			m_dependentElements = new GUIElement[NUM_DEPENDENT_ELEMENTS];
			int pos = 0;

			Point shortenLoc = new Point(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_SHORTENNAME_LOC_X, 5), 
											res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_SHORTENNAME_LOC_Y, 32));
			ShortenName si = new ShortenName(this, shortenLoc, res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_SHORTENNAME_WIDTH, 72), res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_SHORTENNAME_HEIGHT, 202));
			// ShortenName is also a dependent element, so it receives the index interactor like
			// the rest.
			m_dependentElements[pos++] = si;
			addGUIElement(si);

			Point uniqueLoc = new Point(res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXUNIQUE_LOC_X, 5), res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXUNIQUE_LOC_Y, 85));
			IndexUnique hi = new IndexUnique(this, uniqueLoc);
			addGUIElement(m_dependentElements[pos++] = hi);

			Point fillLoc = new Point(res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXFILLFACTOR_LOC_X, 130), res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXFILLFACTOR_LOC_Y, 85));
			IndexFillFactor ii = new IndexFillFactor(this, fillLoc, interactor);
			addGUIElement(m_dependentElements[pos++] = ii);

			// The deferrable element is added only when the database supports it; otherwise the
			// later elements each take one slot earlier.
			if (interactor.Schema.Database.querySupportsDeferrable())
			{
				Point deferLoc = new Point(res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXDEFERRABLE_LOC_X, 5), res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXDEFERRABLE_LOC_Y, 62));
				IndexDeferrable ji = new IndexDeferrable(this, deferLoc);
				addGUIElement(m_dependentElements[pos++] = ji);
			}
			
			Point keyListLoc = new Point(res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXKEYLIST_LOC_X, 5), res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXKEYLIST_LOC_Y, 100));
			IndexKeyList ki = new IndexKeyList(this, keyListLoc);
			addGUIElement(m_dependentElements[pos++] = ki);

			Point clusterLoc = new Point(   res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXCLUSTER_LOC_X, 5), 
											res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXCLUSTER_LOC_Y, 230));
			IndexCluster li = new IndexCluster(this, clusterLoc);
			addGUIElement(m_dependentElements[pos++] = li);
			
			Point commentLoc = new Point(	res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXCOMMENT_LOC_X, 5), 
											res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXPAGE_INDEXCOMMENT_LOC_Y, 330));
			IndexComment oi = new IndexComment(this, commentLoc);
			addGUIElement(m_dependentElements[pos++] = oi);
			
			this.TabIndex = 0;
			this.Text = res.queryString(LocalizedResourcesConsts_Fields.INDEX_TAB_TEXT);
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
		}
		
		/// <summary> The overridden method of PropertyPage
		/// </summary>
		protected internal override void  internalLoad()
		{
			// Loading the selector ends in updateUI, which raises onIndexChanged and so loads
			// every dependent element; m_interactor is the table interactor held by the base page.
			m_IndexName.load(m_interactor);
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		/// <summary> Event handler for changing the Constraint name
		/// </summary>
		/// <param name="source">  The source data
		/// </param>
		/// <param name="event_Renamed">   Event type
		/// </param>
		private void  onKeyConstraintChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Same pattern as onIndexChanged, but it loads the dependents with a key constraint
			// interactor.
			if (event_Renamed is KeyConstraintChangeEvent)
			{
				IKeyConstraintInteraction constraint = ((KeyConstraintChangeEvent) event_Renamed).KeyConstraint;
				for (int i = 0, upper = m_dependentElements.Length; i < upper; i++)
				{
					if (m_dependentElements[i] != null)
						m_dependentElements[i].load(constraint);
				}
			}
		}

		/// <summary> Event handler for changing the index name
		/// </summary>
		/// <param name="source">  The source data
		/// </param>
		/// <param name="event_Renamed">   Event type
		/// </param>
		private void onIndexChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Events of any other type are ignored.
			if (event_Renamed is IndexChangeEvent)
			{
				IIndexInteraction constraint = ((IndexChangeEvent) event_Renamed).Index;
				for (int i = 0, upper = m_dependentElements.Length; i < upper; i++)
				{
					// Each filled slot is loaded with the index, which is null when nothing is
					// selected.
					if (m_dependentElements[i] != null)
						m_dependentElements[i].load(constraint);
				}
			}
		}
	}
}
