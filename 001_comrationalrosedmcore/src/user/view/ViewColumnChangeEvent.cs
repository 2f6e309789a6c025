using IViewColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction;

namespace com.rational.rose.dm.core.user.view
{
	/// <summary>
	/// Tells which view column is now selected or was changed; null when the column list changed
	/// as a whole.
	/// </summary>
	public class ViewColumnChangeEvent : System.EventArgs
	{
		private IViewColumnInteraction m_viewColumn;
		
		public virtual IViewColumnInteraction ViewColumn
		{
			get
			{
				return m_viewColumn;
			}
		}
		
		public ViewColumnChangeEvent(IViewColumnInteraction viewColumn)
		{
			m_viewColumn = viewColumn;
		}
	}
}
