using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Partition of an index constraint. Its expression is split into a type, an integer and a
	/// constant by decomposeExpression, and whitespace is not preserved.
	/// </summary>
	public interface IPartition : IAbstractDataModelElement, IDataModelVisitorAcceptor
	{
	    //
        // Query to determine partition's index constraint that is associated within the "partitions" role.
        // This method will never return null.
	    //
	    IIndexConstraint OwningIndexConstraint
	    {
	        // Never null: a partition always belongs to an index constraint.
	        get;
	    }


	    //
        // This query method breaks down the partition expression property and populated the
        // <code>IPartition</CODE> with the corresponding <code>type</code> and  <code>integer</code>
        // and <code>constant</code> when appropriate.  The developer must note that whiltespace,
        // such as blanks or tabs are not considered relevant so they are not preseved for round trip
        // engineering.
	    //
        void decomposeExpression(string expression);


	    //
	    // Create reference to the immutable partitionExpression property.
	    //
	    string Expression
	    {
	        // Read-only. It changes only through decomposeExpression, which also loses whitespace.
	        get;
	    }

	    //
	    // Create reference to the immutable partitionExpressionInteger property.
	    //
	    int Integer
	    {
	        // Integer part of the decomposed expression.
	        get;
	        // Writable even though the property comment calls it immutable.
	        set;
	    }


		//
		// Create reference to the immutable partitionExpressionConstant property.
		//
		string Constant
		{ get; set; }
	}
}
