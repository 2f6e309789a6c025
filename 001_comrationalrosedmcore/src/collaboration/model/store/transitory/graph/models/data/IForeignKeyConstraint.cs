namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A foreign key: the reference constraint whose columns refer to a unique constraint of the
	/// parent table through its relationship.
	/// </summary>
	public interface IForeignKeyConstraint : IReferenceConstraint
	{
	}
}
