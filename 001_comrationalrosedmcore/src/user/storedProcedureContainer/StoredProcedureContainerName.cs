using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.shared.elementAttributes;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	/// <summary>
	/// The container's name, in the top left corner of its General page.
	/// </summary>
	public class StoredProcedureContainerName : Name
	{
		private struct ElementConsts_Fields
		{
			public const int LOC_X = 5;
			public const int LOC_Y = 5;
			public const int LABEL_WIDTH = 72;
			public const int EDIT_WIDTH = 196;
		}
		
		public StoredProcedureContainerName(Control theControl) : base(theControl, new Point(ElementConsts_Fields.LOC_X, ElementConsts_Fields.LOC_Y), ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.EDIT_WIDTH)
		{
		}
	}
}
