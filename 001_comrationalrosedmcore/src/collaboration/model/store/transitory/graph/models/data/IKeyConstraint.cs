namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Key constraint base. The kinds primary, unique, foreign and index are mutually exclusive.
	/// Column positions are one-based, and -1 from getColumnOrdinalPositionFromKey means the column
	/// is not in the key.
	/// </summary>
	public interface IKeyConstraint : IConstraint
	{
	    //
	    // Query the key constraint to return the number of columns that participate in the key constraint.
	    //
	    int KeyColumnCount
	    {
	        // Number of key columns. A value above one corresponds to hasCompositeKey being true.
	        get;
	    }


	    //
	    // Query the key constraint to return the columns that participate in the key constraint.  The method
	    // returns a list of column interfaces that are ordered based on their ordinal position within the
	    // key constraint.
	    //
	    IColumn[] Columns
	    {
	        // Columns in ordinal key order. Key comparison in hasKey depends on this order, so
	        // reordering changes key matching.
	        get;
        }


	    //
        // Pass the candidate column interfaces within the owning table, which are not part of the key
        // constraint, into the <code>IColumnConsumer</code> specified.  The argument type is based on the
        // <code>IColumnConsumer</code> that is specified as the argument because the columns that are
        // included in the key constraint are not themselves candidate columns.
	    //
        void enumerateCandidateColumnsForKey(IColumnConsumer columnConsumer);


	    //
        // Pass the column interfaces participating in the key constraint into the <code>IColumnConsumer</code>
        // specified.  The columns that are included in the key constraint are in ordinal position order.  The
        // argument type is based on the <code>IColumnConsumer</code> that is specified as the argument because
        // the columns that are included in the key constraint are not themselves candidate columns.
	    //
        void enumerateKey(IColumnConsumer columnConsumer);


        //
        // Test to query whether this key constraint is a reference constraint.  If the key constraint is a
        // reference constraint, then this method returns <code>true</code>.  Otherwise, the method returns
        // false.  Note that this property is used to form the T|FK property within the UDT data model.
        //
        bool ReferenceConstraint { get; }


	    //
        // Set whether the key constraint uses a default name.
	    //
        bool IsDefaultName
        { set; }


        //
        // Create reference to the IsDefaultName property.
        //
        bool DefaultName
        { get; }
	    
	    
	    //
	    // Create reference to the immutable uniqueConstraint property.
	    //
	    bool UniqueConstraint
	    {
	        // Read-only flag reporting whether this is a unique constraint.
	        get;
	    }


	    //
        // Query the key constraint to determine if the argument <code>column</code> participates in the
        // composite key constraint.  The method returns a positive one-based index if the column
        // participates in the key constraint.  If the column is not specifically part of the key constraint,
        // then the method returns -1 to indicate that it is not specifically part of this key constraint.
	    //
	    int getColumnOrdinalPositionFromKey(IColumn column);


	    //
	    // Query the key constraint to return the ordinal position of column within the key constraint.
	    //
	    IColumn getColumnFromKeyAt(int ordinalPositionInKey);


        //
        // Test to query whether this key constraint is a composite key.  If the key constraint is a
        // composite key, then this method returns <code>true</code>.  Otherwise, the method returns
        // false.  Note that this property is used to form the T|CK property within the UDT data model.
        //
        bool hasCompositeKey();


	    //
        // Query the key constraint to determine if the key constraint is composed of the same number
        // of columns as the argument includes.  Furthermore, the column order within the composite key
        // constraint is considered to be a component of the hasKey, hasPrimaryKey, and
        // hasUniqueKey methods.  This method returns a boolean status, true or false, to indicate
        // if a key that matches the argument key is the key constraint.
	    //
        bool hasKey(IColumn[] columnInterfaces);


        //
        // Test to query whether this key constraint is not a composite key.  If the key constraint is
        // not a composite key, then this method returns <code>true</code>.  Otherwise, the method returns
        // false.  Note that this property is used to form the T|NK property within the UDT data model.
        //
        bool hasNonCompositeKey();


        //
        // Test to query whether this key constraint is a foreign key constraint to a referenced constraint.  If
        // the key constraint is a form of a foreign key constraint, then this method returns <code>true</code>.
        // Otherwise, the method returns false.
        //
        bool isForeignKeyConstraint();


        //
        // Test to query whether this key constraint is an index constraint (any index).  If
        // the key constraint is a form of an index constraint, then this method returns <code>true</code>.
        // Otherwise, the method returns false.
        //
        bool isIndexConstraint();


        //
        // Test to query whether this key constraint is a primary key constraint.  If
        // the key constraint is a form of the primary key constraint, then this method returns <code>true</code>.
        // Otherwise, the method returns false.
        //
        bool isPrimaryKeyConstraint();


        //
        // Test to query whether this key constraint is a unique key constraint.  A key constraint can
        // only be one of primary, unique, foreign, or index.  If the key constraint is a form of a unique key
        // constraint, then this method returns <code>true</code>.  Otherwise, the method returns false.
        //
        bool isUniqueKeyConstraint();


	    //
	    // Query to remove a key constraint from its table.
	    //
	    void removeFromTable();


	    //
        // Query the key constraint to swap the ordinal positions of the specified columns.  The swap
        // method will throw a RepositoryException unchecked exception to indicate that a serious error
        // has occured in the case when this key constraint is a primary key.  The method should be used
        // sparingly and only to create an order of columns that reflects the structure of the underlying
        // table to ensure that they map user's expectations.  For example, if a mismatch exists between
        // the column order as specified in an index and the underlying column order in a table, then this
        // method can be used to swap the offending columns to the correct order.
	    //
	    void swapOrdinalPositionOfColumnsInKey(IColumn column, IColumn otherColumn);
	}
}
