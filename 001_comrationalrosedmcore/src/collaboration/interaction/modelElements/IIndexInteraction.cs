namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	using System;

	/// <summary>
	/// Summary description for IIndexInteraction.
	/// </summary>
	public interface IIndexInteraction : IConstraintInteraction, IElementInteraction, IInteraction
	{
		/// <summary>
		/// index comment.
		/// </summary>
		string Comment
		{
			get;
			set;
		}
		/// <summary>Is this index deferrable.</summary>
		bool Deferrable
		{
			get;
			set;
		}
		/// <summary>Defer type (NONE, IMMEDIATE, etc)</summary>
		int DeferType
		{
			// Only meaningful when Deferrable is true and queryIsDeferrableChangeable allows it.
			get;
			set;
		}
		/// <summary>Is the DDLTable that this index is part of.</summary>
		ITableInteraction Table
		{
			get;
		}
		/// <summary>Whether or not the index is a cluster index.</summary>
		bool Cluster
		{
			get;
			set;
		}
		/// <summary>Name of the block in which clustered storage is allocated.</summary>
		string ClusterBlock
		{
			// Relevant only when Cluster is true and querySupportsClustering returns true.
			get;
			set;
		}
		/// <summary>Array of column names in the index key list. The keys should be returned in the logical order they are used in the query. </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator KeyList
		{
			// Order matters: swap reorders entries and the order is kept for use in queries.
			get;
			set;
		}
    /// <summary>Should be the table</summary>
  	IElementInteraction Parent
  	{
  		get;
  	}
		/// <summary>Percent free.</summary>
		int PercentFree
		{
			// Whether this may be edited is reported by queryIsPercentFreeChangeable.
			get;
			set;
		}
		/// <summary>Is this a unique index.</summary>
		bool Unique
		{
			get;
			set;
		}
    // Override methods from IInteraction
		bool abort();
		bool commit();
		// Override methods from IElementInteraction
    string getName();
    void setName(string Name);
	  int queryMaxNameLength();
    int queryMaxCommentLength();
    bool queryEnableDelete();
    bool queryEnableRename();
		/// <summary>
		/// Returns false when the column could not be added; check queryIsKeyListChangeable first.
		/// </summary>
		bool addToKeyList(IColumnInteraction column);
		//dependent on queryEnableDelete()
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator queryAlternateKeys();
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator queryCandidateKeys();
		bool queryEnableUnique();
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator queryForeignKeys();
		bool querySupportsClustering();
		// Policy methods.
		bool queryIsTypeChangeable();
		bool queryIsClusterChangeable();
    bool queryIsPercentFreeChangeable();
    bool queryIsKeyListChangeable();
    bool queryIsDeferrableChangeable();
		bool removeFromKeyList(IColumnInteraction column);
		/// <summary>
		/// Swaps the positions of the two columns within KeyList; both must already be in it.
		/// </summary>
		bool swap(IColumnInteraction firstColumn, IColumnInteraction secondColumn);
	}
}
