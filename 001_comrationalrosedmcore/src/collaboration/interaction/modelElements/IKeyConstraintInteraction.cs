namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	using System;

	/// <summary>
	/// Summary description for IKeyConstraintInteraction.
	/// </summary>
	public interface IKeyConstraintInteraction : IConstraintInteraction, IElementInteraction, IInteraction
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
			get;
			set;
		}
		/// <summary>Table that this index is part of.</summary>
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
		/// <summary>Array of column names in the index key list. The keys should be returned in the logical order they are used in the query. </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator KeyList
		{
			get;
			set;
		}
		/// <summary>
		/// DDLSchema that contains key constraint
		/// </summary>
		IElementInteraction Parent
		{
      // Typed as a general element rather than a table, so callers must not assume a table here.
      get;
		}
		/// <summary>Percent free.</summary>
		int PercentFree
		{
			get;
			set;
		}
		/// <summary>Type of key.</summary>
		int Type
		{
			// Holds a key constraint type, taken from the values the table's
			// queryAvailableKeyConstraintTypes lists.
			get;
			set;
		}
		/// <summary>Is this a unique key.</summary>
		bool Unique
		{
			get;
			set;
		}
		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		bool queryEnableDelete();
		bool queryEnableRename();
		/// <summary>
		/// Returns false when the column was not added; check queryIsKeyListChangeable beforehand.
		/// </summary>
		bool addToKeyList(IColumnInteraction column);
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator queryAlternateKeys();
		/// <summary>
		/// Queries the candidate keys.
		/// </summary>
		/// <returns>array of column names.</returns>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator queryCandidateKeys();

		/// <summary>
		/// Reports whether Unique may be changed for this key.
		/// </summary>
		bool queryEnableUnique();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator queryForeignKeys();

		bool querySupportsClustering();
		//Policy
		bool queryIsTypeChangeable();
		bool queryIsClusterChangeable();
		bool queryIsPercentFreeChangeable();
		bool queryIsKeyListChangeable();
		bool queryIsDeferrableChangeable();
		/// <summary>Remove the allocated column from key list.</summary>
		/// <param name="column">Column interaction.</param>
		bool removeFromKeyList(IColumnInteraction column);
		/// <summary>
		/// Exchanges the positions of two columns already in KeyList; column order is significant.
		/// </summary>
		bool swap(IColumnInteraction firstColumn, IColumnInteraction secondColumn);
	}

	/// <summary>
	/// Names used for the PercentFree setting; which one applies depends on the target.
	/// </summary>
	public struct PercentFreeTerminology_Fields
	{
		/// <summary>
		/// Numbering starts at 1, not 0.
		/// </summary>
		public const int percentFree = 1;
		public const int fillFactor = 2;
		public const int percentThreshold = 3;
	}
}
