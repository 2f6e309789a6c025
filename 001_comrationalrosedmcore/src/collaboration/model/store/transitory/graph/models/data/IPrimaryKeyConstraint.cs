namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// The primary key of a table: a unique constraint that isPrimaryKeyConstraint reports as such.
	/// </summary>
	public interface IPrimaryKeyConstraint : IUniqueConstraint
	{
	}
}
