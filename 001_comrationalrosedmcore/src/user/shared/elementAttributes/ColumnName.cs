using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;

namespace com.rational.rose.dm.core.user.shared.elementAttributes
{
	/// <summary>
	/// The name of a column (or domain), in the top left corner of its General page.
	/// </summary>
	public class ColumnName : Name
	{
		private struct ElementConsts_Fields
		{
			public const int LOC_X = 5;
			public const int LOC_Y = 5;
			public const int LABEL_WIDTH = 72;
			public const int EDIT_WIDTH = 105;
		}
		
		public ColumnName(Control theControl) : base(theControl, new Point(ElementConsts_Fields.LOC_X, ElementConsts_Fields.LOC_Y), ElementConsts_Fields.LABEL_WIDTH, ElementConsts_Fields.EDIT_WIDTH)
		{
		}
	}
}
