/*
 * A tabbed property page that lists a view's columns above an editor for the selected column. The
 * constructor adds itself to the tab control, then stacks the two elements vertically using
 * resource spacing. Selecting a column loads it into the editor, and editing a property refreshes
 * the list.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary> Tabbed property page listing the columns of a view.
	/// </summary>

	public class ColumnsPage:PropertyPage
	{
        /// <summary>
        /// A public static field, so any change to it affects every page created afterwards.
        /// </summary>
        public static int VIEW_COLSPAGE_HEIGHT = 450;
		private struct PageConsts_Fields 
		{
			public readonly static int ELEMENT_SPACING = 5;
		}

		private ViewColumnsViewer m_theViewColumnsViewer;
		private ViewColumnProperties m_theViewColumnProperties;

		/// <summary>
		/// Forwards the selection to the column list, so the value must be an
		/// IViewColumnInteraction or the cast throws.
		/// </summary>
		public override IInteraction Selected
		{
			set
			{
				m_theViewColumnsViewer.SelectedViewColumn = (IViewColumnInteraction) value;
			}
		}

		static private int HELP_TOPIC_ID = 330;

		public ColumnsPage(TabControl theTabControl, IViewInteraction interactor)
		{
			theTabControl.Controls.AddRange(new Control[] {this});

			Height = VIEW_COLSPAGE_HEIGHT;

			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			TabIndex = 0;
			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COLUMNS_TAB_TEXT);

			// Both coordinates use the same spacing key, giving (5, 5) with the defaults.
			Point elementPosition = new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING), rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING));

			m_theViewColumnsViewer = new ViewColumnsViewer(interactor, this, elementPosition, new System.EventHandler(onSelectedColumnChanged));
			addGUIElement(m_theViewColumnsViewer);

			// The next Y is the start Y plus the list height plus the spacing and a further delta.
			// With the defaults and a list 200 high, that gives 5 + 200 + 5 + 3 = 213.
			elementPosition.Y = elementPosition.Y + m_theViewColumnsViewer.Height + rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSPAGE_ELEMENT_SPACING, PageConsts_Fields.ELEMENT_SPACING) + rl.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLSPAGE_ELEMENT_SPACING_DELTA,3);

			m_theViewColumnProperties = new ViewColumnProperties(this, elementPosition, new System.EventHandler(onColumnPropertyChanged));
			addGUIElement(m_theViewColumnProperties);
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}

		/// <summary>
		/// m_interactor comes from the base page and is cast to the view interactor. The property
		/// editor is hidden when the view has no column info, and nothing here shows it again.
		/// </summary>
		protected internal override void internalLoad()
		{
            if (!((IViewInteraction)m_interactor).queryIsColumnInfoAvailable())
            {
                m_theViewColumnProperties.hideControls();
            }
            m_theViewColumnsViewer.load((IViewInteraction)m_interactor);
		}

		private void onSelectedColumnChanged(System.Object source, EventArgs event_Renamed)
		{       
			// The column list must raise a ViewColumnChangeEvent, because the argument is cast to
			// that type.
			m_theViewColumnProperties.load(((ViewColumnChangeEvent) event_Renamed).ViewColumn);
		}

		private void onColumnPropertyChanged(System.Object source, EventArgs event_Renamed)
		{
			// A property edit can change what the list displays for that column, so the list is
			// redrawn.
			m_theViewColumnsViewer.refreshDisplay();
		}
	}
}
