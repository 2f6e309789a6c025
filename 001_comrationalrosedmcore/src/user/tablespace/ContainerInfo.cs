using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.tablespace
{
	/// <summary>
	/// One row of the container list: the container's interaction and the text the row shows, the
	/// container's file name.
	/// </summary>
	public class ContainerInfo
	{
		private IContainerInteraction m_container;
		
		public virtual IContainerInteraction Container
		{
			get
			{
				return m_container;
			}
		}
		
		public virtual string DisplayName
		{
			get
			{
				return m_container.FileName;
			}
		}
		
		public ContainerInfo(IContainerInteraction container)
		{
			m_container = container;
		}
	}
}
