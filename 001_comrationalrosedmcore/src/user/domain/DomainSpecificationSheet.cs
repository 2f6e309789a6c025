/*
 * Builds the domain specification dialog from the column General and Type pages followed by a
 * Check Constraints page. It records that last page's tab index in a static field for the sheets
 * derived from it.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.table;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.domain
{
	/// <summary>
	/// Domain specification dialog: a domain is edited like a column, on the column General and
	/// Type pages, with the Check Constraints page of the domain.
	/// </summary>
	public class DomainSpecificationSheet : PropertySheet
	{
		/// <summary>
		/// Static, so it is shared by every domain sheet and holds the index set by the most recent
		/// constructor run.
		/// </summary>
		protected internal static int CHECK_CONSTRAINTS_INDEX;
		
		public DomainSpecificationSheet(IDomainInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(DomainSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, DomainSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.COLUMN_SPECIFICATION_FORM_ICON);
			
			// Fully qualified to take the column package's pages, not the General page of the
			// domain package.
			addPropertyPage(new com.rational.rose.dm.core.user.column.GeneralPage(m_theTabControl));
			addPropertyPage(new com.rational.rose.dm.core.user.column.TypePage(m_theTabControl, interactor));
			// Read before the page is added, the count equals the new page's index: 2, after
			// General and Type.
			CHECK_CONSTRAINTS_INDEX = queryPropertyPages().Length;
			addPropertyPage(new CheckConstraintsPage(m_theTabControl, interactor));
		}
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.DOMAIN_SPECIFICATION_TITLEBAR_TEXT);
			// The domain's Name fills the localized title pattern as argument zero.
			Text = String.Format(value, new StringBuilder(m_interactor.Name).ToString());
		}
		
		/// <summary>
		/// Same initial size as the column sheet, 431 by 418 pixels.
		/// </summary>
		private struct DomainSpecificationSheetConsts_Fields
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 431;
			public static readonly int DEFAULT_FORM_SIZE_Y = 418;
		}
	}
}
