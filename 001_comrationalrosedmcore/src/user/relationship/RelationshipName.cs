using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.shared.elementAttributes;

namespace com.rational.rose.dm.core.user.relationship
{
	/// <summary>
	/// The relationship's name, in the top left corner of its General page.
	/// </summary>
	public class RelationshipName : Name
	{
		private struct ElementConsts_Fields
		{
			public const int LOC_X = 5;
			public const int LOC_Y = 5;
			public const int LABEL_WIDTH = 40;
			public const int EDIT_WIDTH = 125;
		}
		
		public RelationshipName(Control theControl) : base(theControl, new Point(ElementConsts_Fields.LOC_X, ElementConsts_Fields.LOC_Y), ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.EDIT_WIDTH)
		{
		}
	}
}
