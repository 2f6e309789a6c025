using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.view;

namespace com.rational.rose.dm.core.user.viewColumn
{
	
	/// <summary> ViewColumnSpecificationSheet Class
	/// This class is the PropertySheet belonging to the IViewColumnInteraction interface. 
	/// </summary>
	
	public class ViewColumnSpecificationSheet:ViewSpecificationSheet
	{
		///<summary> Default form size constants </summary>
		
		private struct ViewColumnSpecificationSheetConsts_Fields
		{
			public static readonly int DEFAULT_FORM_SIZE_X = 526;
			public static readonly int DEFAULT_FORM_SIZE_Y = 520;
		}
		
		/// <summary> ViewColumnSpecificationSheet constructor for ViewColumnSpecificationSheet class
		/// 
		/// This constructor calls the super contructor, first of all, in order to set up the 
		/// property sheet with the necessary details to display itself. Then, the page is 
		/// attached to the property sheet.
		/// </summary>
		/// <param name="interactor"> The model element interactor object for this property sheet.
		/// </param>
		
		public ViewColumnSpecificationSheet(IViewColumnInteraction interactor, int parentWindowHandle, bool isReadOnly):base(interactor.View, parentWindowHandle, isReadOnly)
		{
			// Focus on the table columns page
			m_theTabControl.SelectedIndex = com.rational.rose.dm.core.user.view.ViewSpecificationSheet.COLUMNS_INDEX;
			// The sheet is built for the parent view, and the column chosen becomes the selection
			// on the columns page at index 2.
			queryPropertyPages()[com.rational.rose.dm.core.user.view.ViewSpecificationSheet.COLUMNS_INDEX].Selected = interactor;
		}
	}
}
