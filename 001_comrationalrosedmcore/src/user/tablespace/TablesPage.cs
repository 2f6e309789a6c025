/*
 * Builds the Tables tab of the tablespace sheet: one TableList placed on this page, the localized
 * tab text, and insertion into the given tab control. The page keeps the interactor so
 * queryHelpTopicID can pick a help topic from what the database supports.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.tablespace 
{
	internal class TablesPage : PropertyPage, LocalizedResourcesConsts
	{
		private ITablespaceInteraction m_interactor;

		public TablesPage( TabControl theTabControl, ITablespaceInteraction interactor )
		{
			this.m_interactor = interactor; 
			ResourceLoader resourceLoader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();
			
			//Add Table list
			this.addGUIElement(new TableList( this, new Point( resourceLoader.queryInteger( LocalizedResourcesConsts_Fields.TBLSPACE_TBLSPAGE_POINT_X, 5 ),
														       resourceLoader.queryInteger( LocalizedResourcesConsts_Fields.TBLSPACE_TBLSPAGE_POINT_X, 7 ) ) ) );

			this.TabIndex = 0;
			this.Text = resourceLoader.queryString( LocalizedResourcesConsts_Fields.TABLES_TAB_TEXT );
			theTabControl.Controls.AddRange( new Control[] { this } );
		}

		~TablesPage()
		{
			m_interactor = null;
		}

		/// <summary>
		/// Buffer-pool support is checked first and wins when the database also supports tablespace
		/// types. Only when neither is supported does it fall back to the plain Tables topic.
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			int topicID = 0;

			if ( this.m_interactor.Database.querySupportsTablespaceBufferPool() )
			{
				topicID = (int)SpecificationPageIDs.TABLESPACE_TABLES_PAGE_HAS_BUFFERPOOL;
			}
			else if ( this.m_interactor.Database.querySupportsTablespaceType() )
			{
				topicID = (int)SpecificationPageIDs.TABLESPACE_TABLES_PAGE_HAS_TYPE;
			}
			else
			{
				topicID = (int)SpecificationPageIDs.TABLESPACE_TABLES_PAGE;
				
			}
			return topicID;
		}
	}
}
