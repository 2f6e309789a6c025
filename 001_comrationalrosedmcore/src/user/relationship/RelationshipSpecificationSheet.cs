/*
 * Builds the relationship's specification dialog on PropertySheet: a fixed-size form with three
 * pages added in tab order, and a title that carries the relationship's name.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.relationship
{
	/// <summary>
	/// Relationship specification dialog with the General, Migrated Keys and referential integrity pages.
	/// </summary>
	public class RelationshipSpecificationSheet : PropertySheet
	{
		public RelationshipSpecificationSheet(IRelationshipInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(RelationshipSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, RelationshipSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			// The base constructor has already stored the interaction, so the name is available
			// here. The base calls this again after each data change and Apply, so the title
			// follows edits.
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.SCHEMA_SPECIFICATION_FORM_ICON);
			
			addPropertyPage(new GeneralPage(m_theTabControl));
			addPropertyPage(new MigratedKeysPage(m_theTabControl));
			addPropertyPage(new RITypePage(m_theTabControl));
		}
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.RELATIONSHIP_SPECIFICATION_TITLEBAR_TEXT);
			// A null name becomes an empty string through the StringBuilder, and the formatted
			// title then has no name in it.
			Text = String.Format(value, new StringBuilder(m_interactor.Name).ToString());
		}
		
		private struct RelationshipSpecificationSheetConsts_Fields
		{
			/// <summary>
			/// Client size in pixels; the base makes the tab control 431 - 10 = 421 wide and 418 -
			/// 40 = 378 high.
			/// </summary>
			public static readonly int DEFAULT_FORM_SIZE_X = 431;
			public static readonly int DEFAULT_FORM_SIZE_Y = 418;
		}
	}
}
