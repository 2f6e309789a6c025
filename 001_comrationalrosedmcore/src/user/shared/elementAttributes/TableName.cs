using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;

namespace com.rational.rose.dm.core.user.shared.elementAttributes
{
	/// <summary>
	/// Read-only name of the table a column belongs to; empty for a column of no table (a domain).
	/// </summary>
	public class TableName : ReadOnlyNameElement
	{
		public TableName(Control theControl, Point elementPosition) : base(theControl, elementPosition, LocalizedResourcesConsts_Fields.TABLE_LABEL_TEXT)
		{
		}
		
		protected internal override string queryName(IInteraction interactor)
		{
			IColumnInteraction column = (IColumnInteraction) interactor;
			return column.Table != null ? column.Table.Name : "";
		}
	}
}
