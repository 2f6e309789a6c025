using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Index constraint: a key constraint with physical storage options, partitions and an optional
	/// using block. Partition names are unique within one index.
	/// </summary>
	public interface IIndexConstraint : IKeyConstraint, IIndexProperties
	{
	    //
	    // Create reference to the indexUnique property.
	    //
	    bool IndexUnique
	    {
	        // True marks the index as unique. The setIndexAsUnique and setIndexAsNotUnique methods
	        // set the same state.
	        get;
	        // Setting this is equivalent to calling setIndexAsUnique or setIndexAsNotUnique.
	        set;
	    }


	    //
        // Query the index constraint to set its index uniqueness where the IndexUnique property is
        // set to false.
	    //
        void setIndexAsNotUnique();


        //
        // Query the index constraint to set its index uniqueness where the IndexUnique property is
        // set to true.
	    //
        void setIndexAsUnique();


	    //
	    // Create reference to the immutable indexFreePage property.
	    //
	    int FreePage
	    {
	        // The index free page setting, despite the "immutable" wording above: it has a setter.
	        get;
	        // Writable even though the property comment calls it immutable.
	        set;
        }


        //
        // Create reference to the immutable GBPCache property.
        //
		sbyte GBPCache
        { get; set; }


        //
        // Create reference to the immutable BufferPool property.
        //
        string BufferPool
        { get; set; }


        //
        // Create reference to the immutable indexClose property.
        //
		sbyte Close
        { get; set; }


        //
        // Create reference to the immutable indexDefer property.
        //
		sbyte Defer
        { get; set; }


        //
        // Create reference to the immutable indexCopy property.
        //
		sbyte Copy
        { get; set; }


        //
        // Create reference to the immutable indexPieceSizeNum property.
        //
		int PieceSizeNum
        { get; set; }
        

        //
        // Create reference to the immutable indexPieceSizeType property.
        //
		sbyte PieceSizeType
        { get; set; }

        
        //
        // Create reference to the immutable indexClusterBlock property.
        //
		string ClusterBlock
        { get; set; }


	    //
        // Create a new using block then add-by-value the argument into the "usingBlock" role played by this
        // index constraint.
	    //
	    IUsingBlock createUsingBlock();


        //
        // Create reference to the immutable "usingBlock" role played by this index constraint.
        //
        IUsingBlock UsingBlock { get; }


	    //
        // Query this index constraint to add a new partition into the partitions role.  The method
        // guarantees that a partition with the same name is not already assigned to this index.
	    //
        IPartition addPartition(string partitionName);


        //
        // Query this index constraint to determine if a partition with the specified partition name
        // participates in the <code>partitions</code> role.  If the index constraint includes a partition
        // with the same name, then the method returns <code>true</code>.  Otherwise, the method returns
        // false.
        //
        bool containsPartition(string partitionName);


        //
        // Query this index constraint to determine if some partition participates in the
        // <code>partitions</code> role.  If the index constraint includes one or more partitions, then
        // this method returns <code>true</code>.  Otherwise, the method returns false.
        //
        bool containsPartitions();


	    //
        // Pass each of the <code>IPartition</code> participating in the partitions role with this index
        // constraint into the <code>IPartitionConsumer</code> specified.
	    //
        void enumeratePartitions(IPartitionConsumer partitionConsumer);


        //
        // Query this index constraint to return an <code>IPartition</code> that has the same partition
        // name as the argument <code>partitionName</code>.  When this index constraint does not participate
        // with an <code>IPartition</code> that has the same partition name as the argument
        // <code>partitionName</code>, then this method returns null.
        //
        IPartition getPartition(string partitonName);


        //
        // Query this index constraint to remove the specified partition from the partitions role.
        //
        IPartition removePartition(string partitionName);


	    //
	    // Query to determine if this index constraint has a using block role.
	    //
	    bool hasUsingBlock();
	}
}
