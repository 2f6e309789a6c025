namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	using System;
	
	using IDatabaseInteraction						= com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction;
	using IElementInteraction						= com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;
	using ITablespaceInteraction					= com.rational.rose.dm.core.collaboration.interaction.modelElements.ITablespaceInteraction;
	using IInteraction								= com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using IContainerInteraction						= com.rational.rose.dm.core.collaboration.interaction.modelElements.IContainerInteraction;

	using IContainerIterator						= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IContainerIterator;
	using IManagedByIterator						= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IManagedByIterator;
	using IPageSizeIterator							= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IPageSizeIterator;
	using ITableIterator							= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITableIterator;
	using ITablespaceTypeIterator					= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITablespaceTypeIterator;

	using IDatabase									= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	using ITable									= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;

	/// <summary> 
	/// A void implementation of the ITableSpaceInteraction
	/// 
	/// </summary>
	public class VoidTableSpaceInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, ITablespaceInteraction
	{
		
		/// <summary> see INamedElementInteraction</summary>
		override public string Name
		{
			// Every member of this tablespace returns a fixed value and every setter discards its
			// input, so nothing assigned here is ever read back.
			get
			{
				string returnString = "";
				return returnString;
			}
			
		}
		/// <summary> <code>true</code> if the tablespace is the default one (set in prefs),
		/// <code>false</code> otherwise</summary>
		public virtual bool Default
		{
			get
			{
				// It always reports itself as the default tablespace, whatever is assigned.
				return true;
			}
			
			set
			{
			}
			
		}
		/// <summary> the type of tablespace - constant value of 0</summary>
		public virtual int Type
		{
			get
			{
				return 0;
			}
			
			set
			{
			}
			
		}
		/// <summary> the extension size in this tablespace (in KB)</summary>
		public virtual int ExtentSize
		{
			get
			{
				// Zero is returned in place of a real size, as with PrefetchSize and PageSize.
				// Callers must not treat it as a configured value.
				return 0;
			}
			
			set
			{
			}
			
		}
		/// <summary> the prefetch size in this table space (in KB)</summary>
		public virtual int PrefetchSize
		{
			get
			{
				return 0;
			}
			
			set
			{
			}
			
		}
		/// <summary> how the container is handled - constant value of 0</summary>
		public virtual int ManagedBy
		{
			get
			{
				// Fixed at 0 whatever is assigned; the value stands as it is and carries no
				// meaning read from a database.
				return 0;
			}
			
			set
			{
			}
			
		}
		/// <summary> the page size in this tablespace (KB)</summary>
		public virtual int PageSize
		{
			get
			{
				return 0;
			}
			
			set
			{
			}
			
		}
		/// <summary> the bufferpool in this tablespace</summary>
		public virtual string BufferPool
		{
			get
			{
				return "";
			}
			
			set
			{
			}
			
		}
		/// <summary> An iterator over the containers attached to this tablespace</summary>
		public virtual IContainerIterator Containers
		{
			get
			{
				// This is null, not an empty iterator, so callers must check before iterating. The
				// same holds for Tables and Database.
				return null;
			}
			
		}
		/// <summary> enumerates over the tables attached to this tablespace </summary>
		public virtual ITableIterator Tables
		{
			get
			{
				return null;
			}
			
		}
		
		/// <summary> returns the database that owns this tablespace</summary>
		public virtual IDatabaseInteraction Database
		{
			get
			{
				return null;
			}
			
		}

		/// <summary> constructs a new TablespaceInteractionTransitoryAdapter object</summary>
		public VoidTableSpaceInteractionTransitoryAdapter(ITable table, IModelStoreInteractionAdvisor  advisor, IUserInteractionConnection userInteractionConnection):base(table, advisor, userInteractionConnection)
		{			
		}		
		
		/// <summary> returns an enumerator of table space types supported by the underlying database
		/// Supported table space types are a function of the underlying database
		/// </summary>
		/// <returns> an enumerator of supported table space types
		/// </returns>
		/// <seealso cref="ITablespaceTypeIterator">
		/// </seealso>
		public virtual ITablespaceTypeIterator querySupportedTablespaceTypes()
		{
			//not support just yet
			return  null;
		}
		
		/// <summary> returns an enumerator of managed types supported by the underlying database
		/// </summary>
		/// <returns> an enumerator of managed by types supported by the underlying database
		/// </returns>
		/// <seealso cref="IManagedByIterator">
		/// </seealso>
		public virtual  IManagedByIterator querySupportedManagedBys()
		{
			// This is null rather than an empty iterator, as with the other supported-value
			// queries in this class.
			return null;
		}
		
		/// <summary> returns an enumerator of page sizes supported by the underlying
		/// database - typically DB2 databases support page sizes of 4k (UDB and OS/390),
		/// and 8K (UDB).  Other database implementations might support more or less.
		/// </summary>
		/// <returns> an enumator of supported page sizes
		/// </returns>
		/// <seealso cref="IPageSizeIterator">
		/// </seealso>
		public virtual IPageSizeIterator querySupportedPagesSizes()
		{
			return null;
		}
		
		/// <summary> creates and adds a new tablespace container to this tablespace</summary>
		/// <returns> the newly created tablespace
		/// </returns>
		public virtual IContainerInteraction addContainer()
		{
			// No container is created; the result is always null, so callers must not dereference
			// it.
			return null;
		}
		
		/// <summary> removes the specified container from this tablespace</summary>
		public virtual void  removeContainer(IContainerInteraction container)
		{
		}

		/// <summary> creates a database interaction for the given database - constant value of null
		/// 
		/// </summary>
		/// <param name="database">the database
		/// </param>
		private DatabaseInteractionTransitoryAdapter createDatabaseInteractionTransitoryAdapter(IDatabase database)
		{
			return null;
		}

		
		/* (non-Javadoc)
		* @see com.rational.rose.dm.core.collaboration.interaction.modelElements.INamedElementInteraction#getName()
		*/
		public override string getName()
		{
			// This matches the Name property and is always an empty string.
			string returnString = "";
			return returnString;
		}
	}
}
