/*
 * Builds the table specification dialog. It adds the General, Columns, Key Constraints, Index and
 * Relationships pages, then a Check Constraints page only when the interactor reports support,
 * then Triggers. Before adding each page that other code may need to locate, it stores that page's
 * position in a static field; the position is the count of pages added so far. Because the fields
 * are static, each new sheet overwrites the values that every other user of the class reads.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.table
{
	/// <summary>
	/// Table specification dialog with the General, Columns, Key Constraints, Index, Relationships,
	/// Check Constraints (where the target database has them) and Triggers pages. The sheets of a
	/// table's parts open this sheet on their page.
	/// </summary>
	public class TableSpecificationSheet : PropertySheet
	{
		/// <summary>
		/// Tab positions set by the constructor; as statics they describe the most recently built
		/// sheet.
		/// </summary>
		protected internal static int COLUMNS_INDEX;
		protected internal static int KEY_CONSTRAINTS_INDEX;
		protected internal static int INDEX_INDEX;
		protected internal static int CHECK_CONSTRAINTS_INDEX;
		protected internal static int TRIGGERS_INDEX;
		
		public TableSpecificationSheet(ITableInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(TableSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, TableSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.TABLE_SPECIFICATION_FORM_ICON);
			
			addPropertyPage(new GeneralPage(m_theTabControl, interactor));
			// General is position 0, so Columns becomes 1, Key Constraints 2 and Index 3.
			COLUMNS_INDEX = queryPropertyPages().Length;
			addPropertyPage(new ColumnsPage(m_theTabControl));
			KEY_CONSTRAINTS_INDEX = queryPropertyPages().Length;
			addPropertyPage(new KeyConstraintsPage(m_theTabControl, interactor));
			INDEX_INDEX = queryPropertyPages().Length;
			addPropertyPage(new IndexPage(m_theTabControl, interactor));
			// Relationships takes position 4 but gets no field of its own.
			addPropertyPage(new RelationshipsPage(m_theTabControl));
			// -1 marks a sheet that has no Check Constraints page.
			CHECK_CONSTRAINTS_INDEX = -1;
			if (interactor.querySupportsCheckConstraints())
			{
				CHECK_CONSTRAINTS_INDEX = queryPropertyPages().Length;
				addPropertyPage(new CheckConstraintsPage(m_theTabControl, interactor));
			}
			// Triggers lands at 6 with the Check Constraints page and at 5 without it.
			TRIGGERS_INDEX = queryPropertyPages().Length;
			addPropertyPage(new TriggersPage(m_theTabControl, interactor));
		}
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.TABLE_SPECIFICATION_TITLEBAR_TEXT);
			Text = String.Format(value, new StringBuilder(m_interactor.Name).ToString());
		}
		
		private struct TableSpecificationSheetConsts_Fields
		{
			/// <summary>
			/// 431 by 418, wider than the 344-pixel package and container sheets.
			/// </summary>
			public static readonly int DEFAULT_FORM_SIZE_X = 431;
			public static readonly int DEFAULT_FORM_SIZE_Y = 418;
		}
	}
}
