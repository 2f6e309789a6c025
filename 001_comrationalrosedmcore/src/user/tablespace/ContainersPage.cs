/*
 * Adds the Containers tab to a tab control and fills it with a single container viewer placed at
 * 5,7 inside the page. The interactor kept here serves only to choose the help topic.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace {
	/// <summary>
	/// Summary description for ContainersPage.
	/// </summary>
	internal class ContainersPage : PropertyPage,  LocalizedResourcesConsts {

		private ITablespaceInteraction		m_interactor ;

		public ContainersPage(TabControl theTabControl, ITablespaceInteraction interactor) {
			m_interactor = interactor;
			// The page is passed as the viewer's parent, so the viewer's toolbar adds itself to
			// this tab.
			ContainerViewer theContainerViewer = new ContainerViewer(this, new Point(5,7), interactor);
			addGUIElement(theContainerViewer);

			ResourceLoader	theResourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
 
			this.TabIndex = 0;
			Text = theResourceLoader.queryString(LocalizedResourcesConsts_Fields.CONTAINERS_TAB_TEXT);

			theTabControl.Controls.AddRange(new Control[]{this});
		}

		~ContainersPage(){
			m_interactor = null;
		}

		protected internal override int queryHelpTopicID() {
			// The checks run in order, so a database that supports buffer pools gets 327 even if
			// it also supports tablespace types. A database that supports neither gets 320.
			if (m_interactor.Database.querySupportsTablespaceBufferPool())
				return 327;
			else if (m_interactor.Database.querySupportsTablespaceType())
				return 324;
			else
				return 320;
		}
	}
}
