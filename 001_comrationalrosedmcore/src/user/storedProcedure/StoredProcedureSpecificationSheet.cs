using System.Text;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.table;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// Properties window for a single stored procedure, with General, Parameters and Action Body
	/// tabs.
	/// </summary>
	public class StoredProcedureSpecificationSheet : PropertySheet
	{
		public StoredProcedureSpecificationSheet(IStoredProcedureInteraction interactor, int parentWindowHandle, bool isReadOnly) : 
				base(StoredProcedureSpecificationSheetConsts.DEFAULT_FORM_SIZE_X, StoredProcedureSpecificationSheetConsts.DEFAULT_FORM_SIZE_Y, parentWindowHandle, interactor, isReadOnly)
		{
			// The base constructor has already stored the interactor, so m_interactor.Name is
			// available here.
			updateTitleBarText();

			// setup the frame icon
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			this.Icon = resourceLoader.queryIcon(LocalizedResourcesConsts_Fields.COLUMN_SPECIFICATION_FORM_ICON);

			// create the property pages -- need to add them in the correct order!
			addPropertyPage(new GeneralPage(m_theTabControl, interactor));
			// The tab order follows the order of these calls, so General must stay first and
			// Action Body last.
			addPropertyPage(new ParametersPage(m_theTabControl, interactor, isReadOnly));
			addPropertyPage(new ActionBodyPage(m_theTabControl, interactor));
		}

		// purpose : update the text in the title bar.
		// comments: override the PropertySheet.updateTitleBarText method since we have a different titlebar text.
		protected internal override void updateTitleBarText()
		{
			// get the title bar string
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// The localized string is used as a format pattern, and the procedure name fills
			// placeholder {0}.
			string titleBarText = resourceLoader.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURE_SPECIFICATION_TITLEBAR_TEXT);

			// create the title bar text for this dialog
			string text = string.Format(titleBarText, new StringBuilder(m_interactor.Name).ToString());

			// update the title bar
			this.Text = text;
		}


		/// <summary>
		/// Starting dialog size in pixels, passed to the PropertySheet base constructor.
		/// </summary>
		private struct StoredProcedureSpecificationSheetConsts
		{
			// the default size for this dialog
			public static readonly int DEFAULT_FORM_SIZE_X = 344;
			public static readonly int DEFAULT_FORM_SIZE_Y = 431;
		}
	}
}
