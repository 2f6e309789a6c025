namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	using System;

	/// <summary>
	/// Summary description for ITablespaceInteraction.
	/// </summary>
	public interface ITablespaceInteraction : IElementInteraction, IInteraction
	{
		/// <summary>
		/// Is this table space default or not.
		/// </summary>
		bool Default
		{
			get;
			set;
		}
		/// <summary>
		/// Type of tablespace.
		/// </summary>
		int Type
		{
			get;
			set;
		}
		/// <summary>
		/// Size of the extent in kilobytes.
		/// </summary>
		int ExtentSize
		{
			// Given in kilobytes.
			get;
			set;
		}
		/// <summary>
		/// Prefetch size.
		/// </summary>
		int PrefetchSize
		{
			get;
			set;
		}
		/// <summary>
		/// Whether or not the tablespace is DBMS or DMS managed.
		/// </summary>
		int ManagedBy
		{
			// Holds one of the ManagedBy_Fields values.
			get;
			set;
		}
		/// <summary>
		/// Page size.
		/// (4K, etc)
		/// </summary>
		int PageSize
		{
			// Holds an index from PageSize_Fields, not a number of bytes; for example 1 means 8K.
			get;
			set;
		}
		string BufferPool
		{
			get;
			set;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IContainerIterator Containers
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITableIterator Tables
		{
			get;
		}
    IDatabaseInteraction Database
    {
      get;
    }
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITablespaceTypeIterator querySupportedTablespaceTypes();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IManagedByIterator querySupportedManagedBys();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IPageSizeIterator querySupportedPagesSizes();
		IContainerInteraction addContainer();
		/// <summary>
		/// Returns nothing, so callers get no indication of whether the removal happened.
		/// </summary>
		void removeContainer(IContainerInteraction Container);
	}
	public struct ManagedBy_Fields
	{
		public const int databaseManaged = 0;
		public const int systemManaged = 1;
	}
	/// <summary>
	/// The values are positions 0 to 4, in ascending order of size.
	/// </summary>
	public struct PageSize_Fields
	{
		public const int fourKilobytesSize = 0;
		public const int eightKilobytesSize = 1;
		public const int sixteenKilobytesSize = 2;
		public const int twentyFourKilobytesSize = 3;
		public const int thirtyTwoKilobytesSize = 4;
	}
}
