/*
 * Base data-modeler UI whose defaults return 0 from display and false from update, while cancel
 * forwards to a property sheet.
 */
using System.Windows.Forms;
using System.EnterpriseServices;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user
{
	public abstract class AbstractUI:IDataModelerUserInterface
	{
		protected internal PropertySheet m_propertySheet = null;
		
		virtual public int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly)
		{
			return 0;
		}
		
		virtual public bool cancel()
		{
			// The sheet starts null, so a subclass must assign it before cancel is called.
			m_propertySheet.cancel();
			return true;
		}
		
		virtual public bool update()
		{
			return false;
		}
	}
}
