using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.view;

namespace com.rational.rose.dm.core.user.viewTrigger
{
	
	/// <summary> ViewTriggerSpecificationSheet class
	/// 
	/// This class is the PropertySheet belonging to the ITriggerInteraction interface. 
	/// </summary>
	
	public class ViewTriggerSpecificationSheet:ViewSpecificationSheet
	{
		///<summary> Default form size constants</summary>
		
		private struct ViewTriggerSpecificationSheetConsts_Fields
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 431;
			public static readonly int DEFAULT_FORM_SIZE_Y = 418;
		}
		
		/// <summary> ViewTriggerSpecificationSheet class constructor for ViewTriggerSpecificationSheet
		/// class
		/// 
		/// This constructor calls the super constructor, first of all, in order to set up the 
		/// code sheet with necessary details to display itself. Then, the trigger page is attached 
		/// to the code sheet.
		/// </summary>
		/// <param name="interactor">Model element interactor object for this code sheet
		/// </param>
		
		public ViewTriggerSpecificationSheet(ITriggerInteraction interactor, int parentWindowHandle, bool isReadOnly):base(interactor.View, parentWindowHandle, isReadOnly)
		{
			// Focus on the triggers page
			
			m_theTabControl.SelectedIndex = com.rational.rose.dm.core.user.view.ViewSpecificationSheet.TRIGGERS_INDEX;
			// The triggers page exists only when the database supports view triggers; otherwise
			// index 4 is not a valid page.
			queryPropertyPages()[com.rational.rose.dm.core.user.view.ViewSpecificationSheet.TRIGGERS_INDEX].Selected = interactor;
		}
	}
}
