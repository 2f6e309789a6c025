/*
 * Builds the column specification dialog. The base sheet gets the size and the interaction, and
 * the constructor sets the title and icon. It then adds the General and Type pages and, only when
 * the column's table supports check constraints, a Check Constraints page.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.table;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.column
{
	/// <summary>
	/// Column specification dialog with the General and Type pages and, where the target database
	/// has them, the Check Constraints page of the column.
	/// </summary>
	public class ColumnSpecificationSheet : PropertySheet
	{
		public ColumnSpecificationSheet(IColumnInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(ColumnSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, ColumnSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			// Runs before the pages are added; it reads m_interactor, which the base constructor
			// is given as interactor.
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.COLUMN_SPECIFICATION_FORM_ICON);
			
			addPropertyPage(new GeneralPage(m_theTabControl));
			addPropertyPage(new TypePage(m_theTabControl, interactor));
			// Because this page is optional, its tab index is 2 when present, and otherwise the
			// sheet has no third page.
			if (interactor.Table.querySupportsCheckConstraints())
				addPropertyPage(new CheckConstraintsPage(m_theTabControl, interactor));
		}
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.COLUMN_SPECIFICATION_TITLEBAR_TEXT);
			// The localized pattern from the resources receives the column name as its first
			// format argument.
			Text = String.Format(value, new StringBuilder(m_interactor.Name).ToString());
		}
		
		/// <summary>
		/// Initial dialog size in pixels, passed to the base constructor: 431 wide by 418 high.
		/// </summary>
		private struct ColumnSpecificationSheetConsts_Fields
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 431;
			public static readonly int DEFAULT_FORM_SIZE_Y = 418;
		}
	}
}
