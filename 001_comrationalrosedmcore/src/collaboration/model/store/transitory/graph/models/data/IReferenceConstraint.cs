namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Foreign-key side of a relationship; getRelationship returns the relationship it serves.
	/// </summary>
	public interface IReferenceConstraint : IKeyConstraint
	{
	    //
        // Query to return the relationship that is associated with a reference constraint.
	    //
	    IRelationship getRelationship();
	}
}
