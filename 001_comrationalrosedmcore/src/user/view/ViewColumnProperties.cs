/*
 * Builds the column-properties panel: a group box added to the host control that holds alias,
 * short-name and comment editors, positioned from resource-loader integers. Each child's
 * DataChangeEvent is routed to onDataChange. load, enableControls and hideControls pass straight
 * through to the three children, so a caller shows the panel by calling load with a column
 * interactor and hides it with hideControls.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;

using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
using DataChangeEventHandler = com.rational.rose.dm.core.user.foundation.DataChangeEventHandler;
using Interaction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using ShortenName = com.rational.rose.dm.core.user.shared.elementAttributes.ShortenName;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

#endregion

namespace com.rational.rose.dm.core.user.view
{
	public class ViewColumnProperties : GUIElement
	{

		private GroupBox m_groupBox;
		private Alias m_alias;
		private ViewColumnComment m_viewColumnComment;
		private ShortenName m_shortName;

		public ViewColumnProperties(Control theControl, Point elementPosition, EventHandler propertyChangedEventHandler):base()
		{
			m_groupBox = new GroupBox();

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			m_groupBox.Location = elementPosition;
			// Width is the host width minus one margin, and height is whatever remains below
			// elementPosition minus another margin; with the numbers 10 and 6 passed here, a
			// 400×300 host and a Y of 150 give a 390×144 box.
			m_groupBox.Size = new Size(theControl.Width-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_GRPBOX_WIDTH_DELTA, 10), theControl.Height - elementPosition.Y-resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_GRPBOX_HEIGHT_DELTA, 6));

			// There is no Top anchor, so on resize the box keeps its distance from the bottom edge
			// and stretches sideways while its height stays fixed.
			m_groupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right ;
			m_groupBox.TabIndex = 10;
			m_groupBox.TabStop = false;
			m_groupBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.VIEW_COLUMN_PROPERTIES_GROUPBOX_LABEL_TEXT);

			theControl.Controls.Add(m_groupBox);

			// Only the alias editor also receives propertyChangedEventHandler; the other two
			// children report changes solely through DataChangeEvent.
			m_alias = new Alias(m_groupBox, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_ALIAS_POINT_X, 9), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_ALIAS_POINT_Y, 19)), propertyChangedEventHandler);
			m_alias.DataChangeEvent += new DataChangeEventHandler(onDataChange);

			m_shortName = new ShortenName(m_groupBox, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_SQLNAME_LOC_X, 9), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_SQLNAME_LOC_Y, 60)), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_SQLNAME_LEFT, 72), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_SQLNAME_WIDTH, 202));//9, 60, 72, 202
			m_shortName.DataChangeEvent += new DataChangeEventHandler(onDataChange);
			

			m_viewColumnComment = new ViewColumnComment(m_groupBox, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_CMNT_POINT_X, 9), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_COLPROPS_CMNT_POINT_Y, 85))); // 9, 85
			m_viewColumnComment.DataChangeEvent += new DataChangeEventHandler(onDataChange);
		}
		
		public override void  clearControls()
		{
			// Do nothing	
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_alias.enableControls(enable, readOnlyModel);
			m_shortName.enableControls(enable, readOnlyModel);
			m_viewColumnComment.enableControls(enable, readOnlyModel);
		}
		
		public override void  load(Interaction interactor)
		{
			// The box is made visible before the children load, so a panel hidden by hideControls
			// reappears.
			m_groupBox.Visible = true;
			m_alias.load(interactor);
			m_shortName.load(interactor);
			m_viewColumnComment.load(interactor);

		}
		
		public virtual void  hideControls()
		{
			m_groupBox.Visible = false;
			m_alias.hideControls();
			// ShortenName is hidden through showControls(false) rather than a hideControls call.
			m_shortName.showControls(false);
			m_viewColumnComment.hideControls();
			
		}
	}
}
