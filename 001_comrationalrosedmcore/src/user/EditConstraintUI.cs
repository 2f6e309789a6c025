using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.constraint;
 
namespace com.rational.rose.dm.core.user
{
	/// <summary> EditConstraintUI
	/// 
	/// Class for executing the customization/edit dialog for the Constraint element
	/// </summary>

	public class EditConstraintUI:AbstractUI
	{
		
		///<summary> Displays the constraint specification sheet</summary>
		///<param name = "interactor">The interactor used in the sheet</param>
		///<param name = "parentWindowHandle">Value used as parent/owner window for the sheet</param>
		
		override public int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			try
			{
				// A cast failure or any error in the sheet is swallowed; the caller always gets 2.
				m_propertySheet = new ConstraintSpecificationSheet((IConstraintInteraction) interactor, parentWindowHandle, isReadOnly);
				m_propertySheet.display();
			}
			catch (System.Exception)
			{
			}
			// The reference is cleared whether or not the sheet threw, so a closed sheet is not
			// kept.
			m_propertySheet = null;
			return 2;
		}
	}
}
