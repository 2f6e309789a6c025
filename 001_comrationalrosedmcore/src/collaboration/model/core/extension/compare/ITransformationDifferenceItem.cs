using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary> 
	/// 	This interface specifies the behavior of those specific model comparison of a higher
	/// 	level of abstraction than a specific comparator. Migration or transformation process
	/// 	should only deal with high level comparator, i.e. either data model or object model,
	/// 	the way both objects are compared at the modeling level should be constant.
	/// </summary> 
	public interface ITransformationDifferenceItem
	{
		/// <summary> Name associated with this item that groups some of both the source and
		/// target objects to be synchronized. Although the name is given in both objects
		/// it should be similar (and they should also appear near to each other) but may
		/// not be there parents, once processed the destination parent should be asserted.
		/// </summary>
		System.String Name{set;get;}

		/// <summary>
		/// Read-only description text, meaningful only when hasDetails() is true.
		/// </summary>
		System.String Details
		{
			get;
			
		}
		/// <summary> Detect wether this item has additional information describing the 
        /// source and/or target comparison that has generated it.
        /// </summary>
		/// <seealso cref="BusinessModelElementComparator">
		/// 
		/// </seealso>
		bool HasDetails{set;}
		
		/// <summary> Detect wether this item refers to data objects, this is detected by 
        /// the fact that any data 
        /// </summary>
		/// <seealso cref="DataModelComparator">
		/// 
		/// </seealso>
		bool HasData{set;}
		
		/// <summary> Detect wether this item has any child items that is important when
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
		System.String OMValue{set;get;}
		
		/// <summary> Returns the parent of sync item if one exists </summary>
		ITransformationDifferenceItem Parent{set;get;}
		
		/// <summary> Get class name that might be left out in diff </summary>
		System.String TableClassName{set;get;}
		
	    /// <summary>
	    /// The type holds a Type_Fields code. Zero means undefined.
	    /// </summary>
	    int getType();
	    void setType(int type);
	    
	    /// <summary>
	    /// These methods read back the flags that the write-only HasDetails, HasData and HasChild
	    /// properties set.
	    /// </summary>
	    bool hasDetails();
	    bool hasData();
	    bool hasChild();
	   
	}
	
}
