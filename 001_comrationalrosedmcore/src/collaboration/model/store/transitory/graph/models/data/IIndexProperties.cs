namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>
    /// Clustering and fill factor settings shared by index-like elements. The two set methods are
    /// shorthand for assigning IndexClustered.
    /// </summary>
    public interface IIndexProperties
    {
	    //
        // Query the index constraint to set its index cluster where the IndexClustered property is
        // set to true.
	    //
        void setIndexAsClustered();


        //
        // Query the index constraint to set its nonclustered status where the IndexClustered property is
        // set to false.
	    //
        void setIndexAsNonClustered();


        //
        // Create reference to the immutable indexFillFactor property.
        //
		int IndexFillFactor
        { get; set; }


        //
        // Create reference to the immutable indexClustered property.
        //
		bool IndexClustered
        { get; set; }
    }
}
