using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.column;
 
namespace com.rational.rose.dm.core.user
{
	/// <summary> EditColumnUI
	/// 
	/// Class for executing the customization/edit dialog for the Column element
	/// </summary>
	
	public class EditColumnUI:AbstractUI
	{
		
		///<summary> Displays the column specification sheet</summary>
		///<param name = "interactor">The interactor used in the sheet</param>
		///<param name = "parentWindowHandle">Value used as parent/owner window for the sheet</param>
		
		override public int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// A cast failure or any error in the sheet is swallowed; the caller always gets 2.
				m_propertySheet = new ColumnSpecificationSheet((IColumnInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}
			// The reference is cleared on every path so a closed sheet is not kept.
			m_propertySheet = null;
			return 2;
		}
	}
}
