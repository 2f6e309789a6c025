/*
 * Opens the tablespace specification window: a property sheet sized from resources, with 344 by
 * 431 passed as the default size. It is titled with the tablespace name and holds General,
 * Containers and Tables pages in that order. Each page gets the same interactor, so edits on any
 * page act on one tablespace.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.tablespace 
{

	public class TablespaceSpecificationSheet : PropertySheet, LocalizedResourcesConsts
	{
		public TablespaceSpecificationSheet( ITablespaceInteraction interactor, int parentWindowHandle, bool isReadOnly )
			: base( GUIResources.queryGUIResources().queryResourceLoader().queryInteger(
			LocalizedResourcesConsts_Fields.TBLSPACE_TBLSPECSHEET_FORM_SIZE_X, TablespaceSpecificationSheetConsts.DEFAULT_FORM_SIZE_X ),
GUIResources.queryGUIResources().queryResourceLoader().queryInteger(
LocalizedResourcesConsts_Fields.TBLSPACE_TBLSPECSHEET_FORM_SIZE_Y, TablespaceSpecificationSheetConsts.DEFAULT_FORM_SIZE_Y ),
			 parentWindowHandle, interactor, isReadOnly )
		{
			// The title is set before the pages exist, since it needs only the interactor's name.
			this.updateTitleBarText();
			ResourceLoader resourceLoader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();
			this.Icon = resourceLoader.queryIcon( LocalizedResourcesConsts_Fields.SCHEMA_SPECIFICATION_FORM_ICON );
			 
			//create the property pages
			this.addPropertyPage(new GeneralPage(m_theTabControl, interactor));
			this.addPropertyPage(new ContainersPage(m_theTabControl, interactor));
			this.addPropertyPage(new TablesPage(m_theTabControl, interactor));
		}
		
		/// <summary>
		/// updates the title bar text to in in the form object name + title bar
		/// </summary>
		protected internal override void updateTitleBarText()
		{
			ResourceLoader resourceLoader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();
			string barText = resourceLoader.queryString( LocalizedResourcesConsts_Fields.TABLESPACE_SPECIFICATION_TITLEBAR_TEXT );
			// string.Format puts the tablespace name into the {0} placeholder of the localized
			// template; a template without that placeholder shows no name.
			this.Text = string.Format( barText,  new StringBuilder( m_interactor.Name ).ToString() );
		}

		private struct TablespaceSpecificationSheetConsts
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 344;
			public static readonly int DEFAULT_FORM_SIZE_Y = 431;
		}
	}
}
