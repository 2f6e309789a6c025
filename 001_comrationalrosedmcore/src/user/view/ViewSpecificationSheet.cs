using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{
	
	/// <summary> ViewSpecificationSheet Class
	/// This class is the propertysheet beloning to the IViewInteraction interface. NOTE: This
	/// class is declared as public because the QVT relies on it
	/// </summary>
	
	public class ViewSpecificationSheet:PropertySheet
	{
		
		/// <summary> The indices of the specific property pages.</summary>
		
		protected internal static int COLUMNS_INDEX;
		/// <summary>
		/// These are static, so the constructor sets them for every sheet; subclasses read them
		/// after the base constructor has run.
		/// </summary>
		protected internal static int TRIGGERS_INDEX;
		
		/// <summary> ViewSpecificationSheet constructor for ViewSpecificationSheet class
		/// 
		/// This constructor calls the super constructor, first of all, in order to set up the
		/// property sheet with the necessary details to disply itself. Then, all the pages are
		/// attached to the property sheet.
		/// </summary>
		/// <param name="interactor">Model element interactor object for this property sheet.
		/// </param>
		
		public ViewSpecificationSheet(IViewInteraction interactor, int parentWindowHandle, bool isReadOnly):base(ViewSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_X, ViewSpecificationSheetConsts_Fields.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			
			updateTitleBarText();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			// Set the icon for the table specification window
			Icon = loader.queryIcon(LocalizedResourcesConsts_Fields.TABLE_SPECIFICATION_FORM_ICON);
			
			// Add each of the tabs to the tabbed pane and finally make the tabs appear
			addPropertyPage(new GeneralPage(m_theTabControl, interactor));
			// The pages are added in a fixed order: general 0, from 1, columns 2, SQL 3 and
			// triggers 4. COLUMNS_INDEX and TRIGGERS_INDEX depend on this order.
			addPropertyPage(new FromPage(m_theTabControl, interactor));
			addPropertyPage(new ColumnsPage(m_theTabControl, interactor));
			addPropertyPage(new SQLPage(m_theTabControl));
			// The triggers page is added only when the database supports view triggers; otherwise
			// there is no page at TRIGGERS_INDEX.
			if (interactor.Database.querySupportsViewTriggers())
				addPropertyPage(new com.rational.rose.dm.core.user.table.TriggersPage(m_theTabControl, interactor));
			
			COLUMNS_INDEX = 2;
			TRIGGERS_INDEX = 4;
		}
		
		/// <summary> Set the title bar text</summary>
		
		
		protected internal override void  updateTitleBarText()
		{
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			String value = loader.queryString(LocalizedResourcesConsts_Fields.VIEW_SPECIFICATION_TITLEBAR_TEXT);
			// The view name fills the placeholder in the localized title pattern, so the resource
			// string must have a {0} slot.
			String finalText = System.String.Format( value,  new StringBuilder(m_interactor.Name).ToString());
			Text = finalText;
		}
		
		///<summary> Default form size constants </summary>
		
		private struct ViewSpecificationSheetConsts_Fields
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 526;
			public static readonly int DEFAULT_FORM_SIZE_Y = 520;
		}
	}
}
