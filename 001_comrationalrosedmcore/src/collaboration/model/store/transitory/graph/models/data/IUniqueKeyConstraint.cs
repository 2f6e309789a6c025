namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A unique key of a table other than its primary key.
	/// </summary>
	public interface IUniqueKeyConstraint : IUniqueConstraint
	{
	}
}
