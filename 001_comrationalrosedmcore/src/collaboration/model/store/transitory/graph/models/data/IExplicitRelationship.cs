namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>
    /// Explicit relationship that can point at a paired implicit relationship.
    /// </summary>
    public interface IExplicitRelationship : IRelationship
    {
        //
        // Query to get or set the associatedImplicitRelationship mutable reference (must comply with containment
        // policy).
        //
        IImplicitRelationship AssociatedImplicitRelationship
        {
            // Null when there is no pairing, which is the case hasAssociatedImplicitRelationship
            // reports as false.
            get;
            // Assignments must respect the containment policy, so not every implicit relationship
            // can be attached.
            set;
        }


        //
        // Query to determine whether the associatedImplicitRelationship property currently points to something
        // (false is returned when the property returns null).
        //
        bool hasAssociatedImplicitRelationship();
    }
}
