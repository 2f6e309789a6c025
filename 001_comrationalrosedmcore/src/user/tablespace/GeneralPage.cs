/*
 * Builds the General tab of the tablespace dialog by stacking elements from top to bottom, and
 * adds only those the database reports it supports. The point loc holds the next element's
 * top-left corner. Each optional element moves loc.Y down by its own Height plus the resource
 * spacing and an extra offset. Name and DatabaseName share the first row, with DatabaseName
 * aligned to the right. Comment is always added last. queryHelpTopicID picks a help topic from the
 * same capability checks.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace
{
	internal class GeneralPage:PropertyPage,  LocalizedResourcesConsts
	{
		private struct PageConsts_Fields{
			public const int ELEMENT_SPACING = 5;
		}

		private ITablespaceInteraction m_interactor;

		public GeneralPage(TabControl theTabControl, ITablespaceInteraction interactor)
		{
			m_interactor = interactor;
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// The page is the tab control's height less a resource delta, which is 24 by default.
			Height = theTabControl.Height - resLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA,24);

			// Both coordinates use the same spacing key, so by default the first row starts at (5,
			// 5).
			Point loc = new Point(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING), resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING));

			// initialize Elements needed in each version of DB2
			Name nameElement = new Name(this,loc, resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_NAME_LOC_X,69),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_NAME_LOC_Y,204));
			addGUIElement(nameElement);

			// DatabaseName places its labels from the page's right edge and takes only the Y of
			// this point, which keeps it on the same row as Name.
			Point dbLoc = new Point(Width - resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_DBPOS_WIDTH_DELTA,120),loc.Y);
			addGUIElement(new DatabaseName(this,dbLoc));

			// This first step uses the constant spacing with no offset. If Name were 21 high,
			// loc.Y would go from 5 to 31.
			loc.Y += nameElement.Height+PageConsts_Fields.ELEMENT_SPACING;

			ShortenName shortenNameElement = new ShortenName(this,loc, resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_NAME_LOC_X,69),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_NAME_LOC_Y,204));
			shortenNameElement.TabIndex = 2;
			addGUIElement(shortenNameElement);

			// From here on each step adds the resource spacing and the offset (2 by default). With
			// defaults, a 21-high element moves loc.Y down by 21 + 5 + 2 = 28.
			loc.Y += shortenNameElement.Height+resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING)+
				   resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);

			// Each check below adds one element and advances loc only when that element was added,
			// so unsupported features leave no gap.
			IDatabaseInteraction db = interactor.Database;

			if (db.querySupportTablespaceDefault())
			{
				Default defaultElement = new Default(this,loc);
				addGUIElement(defaultElement);

				loc.Y += defaultElement.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}

			if (db.querySupportsTablespaceManagedBy())
			{
				ManagedBy mngdByElement = new ManagedBy(this,loc);
				addGUIElement(mngdByElement);

				loc.Y += mngdByElement.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}

			if (db.querySupportsTablespaceType())
			{
				Type typeElement = new Type(this,loc);
				addGUIElement(typeElement);

				loc.Y += typeElement.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}

			if (db.querySupportsTablespaceExtentSize())
			{
				ExtentSize extentSizeElement = new ExtentSize(this,loc);
				addGUIElement(extentSizeElement);

				loc.Y += extentSizeElement.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}

			if (db.querySupportsTablespacePrefetchSize())
			{
				PrefetchSize prefetchSizeElement = new PrefetchSize(this,loc);
				addGUIElement(prefetchSizeElement);

				loc.Y += prefetchSizeElement.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}


			if (db.querySupportsTablespacePageSize())
			{
				PageSize pageSizeElement = new PageSize(this,loc);
				addGUIElement(pageSizeElement);

				loc.Y += pageSizeElement.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}

			if (db.querySupportsTablespaceBufferPool())
			{
				BufferPool bufferPool = new BufferPool(this, loc);
				addGUIElement(bufferPool);

				loc.Y += bufferPool.Height + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING,PageConsts_Fields.ELEMENT_SPACING) +
					resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_GENLPAGE_ELEMENT_SPACING_OFFSET,2);
			}

			// The comment element is placed wherever the last added element left loc.Y.
			Comment commentElement = new Comment(this,loc);
			addGUIElement(commentElement);

			TabIndex = 0;
			Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);

			// The page joins the tab control only after all of its elements have been built and
			// positioned.
			theTabControl.Controls.AddRange(new Control[]{this});
		}

		~GeneralPage()
		{
			m_interactor = null;
		}

		/// <summary>
		/// The checks run in order, so a database that supports both buffer pools and tablespace
		/// type gets 328. A database that supports neither gets 322.
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			int helpID = 0;
			IDatabaseInteraction db = m_interactor.Database;
			if (db.querySupportsTablespaceBufferPool())
				helpID = 328;
			else if (db.querySupportsTablespaceType())
				helpID = 325;
			else
				helpID = 322;
			return helpID;
		}
	}
}
