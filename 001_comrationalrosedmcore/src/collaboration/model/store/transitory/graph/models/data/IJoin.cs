using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A join owned by a view. It is built from two element names, a join type and a condition; the
	/// JoinExpression read is exposed separately and has no setter.
	/// </summary>
	public interface IJoin : IAbstractDataModelElement, IDataModelVisitorAcceptor
	{
        //
        // Create reference to the immutable joinExpression property (read only).
        //
        string JoinExpression
        { get; }


	    //
	    // Create reference to the immutable joinType property.
	    //
	    sbyte JoinType
	    {
	        // Join type code, held as an sbyte.
	        get;
	        // Writable even though the property comment calls it immutable.
	        set;
	    }


        //
        // Create reference to the immutable elementA property.
        //
		string ElementA
        { get; set; }


        //
        // Create reference to the immutable elementB property.
        //
		string ElementB
        { get; set; }


        //
        // Create reference to the immutable condition property.
        //
		string Condition
        { get; set; }


	    //
	    // Create reference to the immutable "join" role played by this join.
	    //
	    IView OwningView
	    {
	        // The view that owns this join.
	        get;
	    }


	    //
	    // Query the join to remove the join expression of the target join from the join.  The method calls
	    // for a nonUndoable operation since there is no support for restoring the join.
	    //
        void removeFromJoin();
	}
}
