namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Summary description for ITableSpaceHashMapEnumerable.
	/// </summary>
	public interface ITableSpaceHashMapEnumerable
	{
		/// <summary>
		/// A tablespace collection that can be walked with a consumer callback.
		/// </summary>
		void enumerate(ITableSpaceConsumer tableSpaceConsumer);
	}
}
