namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Explicit view dependency that owns view constraints and can point at a paired implicit
	/// dependency.
	/// </summary>
	public interface IExplicitViewDependency : IViewDependency
	{
	    //
	    // Query to get or set the associatedImplicitViewDependency mutable reference (must comply with containment
	    // policy).
	    //
	    IImplicitViewDependency AssociatedImplicitViewDependency
	    {
	        // Null when there is no pairing, which is the case hasAssociatedImplicitViewDependency
	        // reports as false.
	        get;
	        // Assignments must respect the containment policy.
	        set;
	    }


        //
        // Pass the view constraints defined for this view dependency into the
        // <code>IViewConstraintConsumer</code> specified.
        //
        void enumerateViewConstraints(IViewConstraintConsumer viewConstraintConsumer);


	    //
	    // Query to determine whether the associatedImplicitViewDependency property currently points to something
	    // (false is returned when the property returns null).
	    //
	    bool hasAssociatedImplicitViewDependency();


	    //
	    // Remove the view constraints that are used for an explicit view dependency, which includes creating composition
	    // relationships back to the source columns that correspond to the view constraint.  This method ensures that a
	    // single transaction is used to remove the view constraint after removing it from the enclosing view dependency.
	    //
	    void removeViewConstraintsFromOwner();
	}
}
