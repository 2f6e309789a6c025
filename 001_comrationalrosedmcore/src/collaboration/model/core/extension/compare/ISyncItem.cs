using System;
using com.rational.rose.dm.core.feature.invocation.construction.iterators ;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data ;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>  
	/// 	This interface specifies the behavior of those specific model comparison of a higher
	/// 	level of abstraction than a specific comparator. Migration or transformation process
	/// 	should only deal with high level comparator, i.e. either data model or object model,
	/// 	the way both objects are compared at the modeling level should be constant.
	/// </summary> 
	public interface ISyncItem
	{
		/// <summary> Name associated with this item that groups some of both the source and
		/// target objects to be synchronized. Although the name is given in both objects
		/// it should be similar (and they should also appear near to each other) but may
		/// not be there parents, once processed the destination parent should be asserted.
		/// </summary>
		System.String Name{set;get;}
		/// <summary> Attribute type associated with this item</summary>
		/// <seealso cref="ISynchItemTypeEnumeration.SYNCITEM_TABLE_NAME">
		/// i.e. default is object type, other possibilities are :
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TABLE_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TABLE_COMMENT
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_COMMENT
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_IDENTITY
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_ORDINAL
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_DEFAULT_VALUE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_NOTNULL
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_DATATYPE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_COLUMN_COMPUTED_COLUMN_EXPRESSION
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_PRIMARYKEY_CONSTRAINT_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_PRIMARYKEY_CONSTRAINT_COMMENT						
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_PRIMARYKEY_CONSTRAINT_COLUMNLIST
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_PRIMARYKEY_CONSTRAINT_DEFERRALMODE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_PRIMARYKEY_CONSTRAINT_CLUSTERED								
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_PRIMARYKEY_CONSTRAINT_FILLFACTOR
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_UNIQUE_CONSTRAINT_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_UNIQUE_CONSTRAINT_COMMENT								
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_UNIQUE_CONSTRAINT_COLUMNLIST
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_UNIQUE_CONSTRAINT_DEFERRALMODE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_UNIQUE_CONSTRAINT_CLUSTERED
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_UNIQUE_CONSTRAINT_FILLFACTOR
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_COMMENT
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_COLUMNLIST
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_DEFERRALMODE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_PARENT_TABLE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_KEYLIST
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_RIDELETE_RULE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_FOREIGNKEY_CONSTRAINT_RIUPDATE_RULE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_CHECK_CONSTRAINT_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_CHECK_CONSTRAINT_COMMENT
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_CHECK_CONSTRAINT_DEFERRALMODE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_CHECK_CONSTRAINT_EXPRESSION
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_NAME
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_COMMENT
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_EVENT
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_BODY
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_TYPE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_OLDROW
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_NEWROW
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_OLDTABLE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_NEWTABLE
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_GRANULARITY
		/// <li>ISynchItemTypeEnumeration.SYNCITEM_TRIGGER_WHENCLAUSE
		/// </seealso>
		int AttributeType{set;get;}
		
		/// <summary> Action to be taken with this item</summary>
		/// <seealso cref="ISyncAction.DELETE">
		/// i.e. default is indeterminate, other possibilities are :
		/// <li>ISyncAction.IMPORT
		/// <li>ISyncAction.EXPORT
		/// <li>ISyncAction.IGNORE
		/// </seealso>
		System.SByte Action{set;get;}
		
		/// <summary>
		/// Text that describes the difference for display. It is read-only; use the HasDetails flag
		/// and hasDetails() to know whether it means anything.
		/// </summary>
		System.String Details
		{
			get;
			
		}
		/// <summary> Detect whether this item has additional information describing the 
		/// source and/or target comparison that has generated it.
		/// </summary>
		/// <seealso cref="BusinessModelElementComparator">
		/// Intended to be used when an item refers to a comparator which
		/// creates the need for added information for describing the 
		/// difference. Each implementor of this interface should 
		/// overwrite this if information is offered.
		/// </seealso>
		bool HasDetails{set;}
		
		/// <summary> Detect whether this item refers to data objects, this is detected by 
		/// the fact that any data 
        /// </summary>
		/// <seealso cref="DataModelComparator">
		/// 
		/// </seealso>
		bool HasData{set;}
		
		/// <summary> Detect whether this item has any child items that is important when
        /// synchronizing both source and targets.
        /// </summary>
		bool HasChild{set;}
		
		/// <summary> Returns the number of child items </summary>
		int NumberOfChild{set;get;}
		
		/// <summary> Gets the value for the destination path, i.e. in a transformation
		/// the destination is the object model or data model. In a migration the
		/// destination is the database. In this sense the source takes a different
		/// meaning depending on the migration path followed by the user.
		/// </summary>
		System.String DMValue{set;get;}
		
		/// <summary> Gets the value for the source path, i.e. in a transformation
		/// the source is the object model or data model. In a migration the
		/// source is the database. In this sense the source takes a different
		/// meaning depending on the migration path followed by the user.
		/// </summary>
		System.String DBValue{set;get;}
		
		/// <summary> Returns the parent of sync item if one exists </summary>
		ISyncItem Parent{set;get;}
		
		/// <summary> Get tables columns that might be comprehended in the sync item</summary>
		ColumnIterator MappingColumnCandidates
		{
			get;
			
		}
		/// <summary> Return the table name a column belongs to. </summary>
		System.String TableName{set;get;}
		
		/// <summary> Return the store procedure package name a procedure belongs to. </summary>
		System.String StoredProcedurePackageName{set;get;}
		
		/// <summary> Return the view name a column belongs to. </summary>
		System.String ViewName{set;get;}
		
		/// <summary> Flag to mark the fact that a particular table has been deleted.
		/// If so, columns and constraints should be taken care of.
		/// </summary>
		bool TableDeleteProcessed{set;get;}
		
		/// <summary> Flag to mark the fact that a particular table has been ignored.
		/// If so, columns and constraints should be taken care of.
		/// </summary>
		bool TableIgnoreProcessed{set;get;}
		
		/// <summary>
		/// Shortened forms of the item, table, view and package names. Each one is kept apart from
		/// its full name so that the full name stays available for lookup.
		/// </summary>
		System.String ShortenName{set;get;}
		System.String ShortenTableName{set;get;}
		System.String ShortenViewName{set;get;}
		System.String ShortenStoredProcedurePackageName{set;get;}
		
	    /// <summary>
	    /// These methods read back the flags set through HasDetails, HasData and HasChild. The
	    /// properties are write-only, so these calls are the only way to read the flags.
	    /// </summary>
	    bool hasDetails();
	    bool hasData();
	    bool hasChild();
	   
	    /// <summary>
	    /// Links a model column to this item and reports whether the link was made. unMap removes
	    /// it again.
	    /// </summary>
	    bool map(IColumn ci);
	    /// <summary> Removes a linked column from the current sync item</summary>
        bool unMap();
	}
	
}
