using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// One row of the view column list: the view column's interaction and the text the row shows,
	/// the column's name.
	/// </summary>
	public class ViewColumnInfo
	{
		private IViewColumnInteraction m_viewColumn;
		
		public virtual IViewColumnInteraction ViewColumn
		{
			get
			{
				return m_viewColumn;
			}
		}
		
		public virtual string DisplayName
		{
			get
			{
				return m_viewColumn.Name;
			}
		}
		
		public ViewColumnInfo(IViewColumnInteraction viewColumn)
		{
			m_viewColumn = viewColumn;
		}
	}
}
