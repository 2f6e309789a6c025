/*
 * Defines a details-view list with grid lines and four column headings (type, left element, right
 * element, condition) that adds itself to the given parent control when built. Column widths, the
 * height and the width margin come from the resource loader with defaults. The width follows the
 * parent, and the left-right anchor keeps it stretching. No rows are added here.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// Summary description for JoinList.
	/// </summary>
	public class JoinList : ListView
	{
		public JoinList(Control theControl, Point elementPosition)
		{
			ColumnHeader typeHeader = new ColumnHeader();
			ColumnHeader leftElementHeader = new ColumnHeader();
			ColumnHeader rightElementHeader = new ColumnHeader();
			ColumnHeader conditionHeader = new ColumnHeader();
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// Heading texts are literal strings, while their widths come from the resource loader.
			typeHeader.Text = "Type";
			typeHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINLIST_COLHEADER1_WIDTH, 115);
			leftElementHeader.Text = "Left Element";
			leftElementHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINLIST_COLHEADER2_WIDTH, 80);
			rightElementHeader.Text = "Right Element";
			rightElementHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINLIST_COLHEADER3_WIDTH, 101);
			conditionHeader.Text = "Condition";
			conditionHeader.Width = resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINLIST_COLHEADER4_WIDTH, 180);
			Location = elementPosition;
			// A parent 500 wide with the default delta of 10 gives a list 490 wide, and the
			// default height is 75. The parent's full Width is used here, not its client width.
			Size = new Size(theControl.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINLIST_SIZE_WIDTH_DELTA, 10), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_JOINLIST_SIZE_HEIGHT, 75));
			this.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			TabIndex = 26;
			GridLines = true;
			this.View = System.Windows.Forms.View.Details;
			// Clearing first leaves exactly these four columns, in this order.
			Columns.Clear();
			Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{typeHeader, leftElementHeader, rightElementHeader, conditionHeader});
			// The list attaches itself to the parent, so callers only keep the reference.
			theControl.Controls.Add(this);
		}
		static JoinList()
		{
		}
	}
}
