namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Summary description for ITableSpaceConsumer.
	/// </summary>
	public interface ITableSpaceConsumer
	{
		/// <summary>
		/// Callback that receives each tablespace during an enumeration.
		/// </summary>
		void consumeTableSpace(ITableSpace tableSpace);
	}
}
