/*
 * Models a database table space as an element of the data model graph. Its settings live in a
 * 26-entry named data shape that the static constructor builds once, and each public property
 * reads or writes one entry through a private get/update/set trio keyed by the entry's string
 * name. Construction gives every non-string entry a starting value, takes the table-space type
 * from the first type the owning database's definition lists, and registers a dependency on that
 * database. The table space also owns a name-keyed map of containers built through a nested
 * factory, an optional using block, and hooks that check names and short names against the owning
 * database.
 */
using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
using OrderedNamedDataCollectionShapeFactory = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory;
using IOrderedNamedDataCollectionShapeDesigner = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using IDataGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
using AbstractDataModelElement = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.AbstractDataModelElement;
using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using IContainer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainer;
using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
using ITableSpaceDependency = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpaceDependency;
using IUsingBlock = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUsingBlock;
using DataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraphVertex;
using ContainerHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ContainerHashMap;
using NameHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.NameHashMap;
using Container = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.Container;
using TableSpaceDependency = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.TableSpaceDependency;
using UsingBlock = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.UsingBlock;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Each property below is a thin view over one named entry of the shape; no property keeps the
	/// value in a field of its own, so every read goes through get*Data to the stored data.
	/// </summary>
	public class TableSpace : AbstractDataModelElement, ITableSpace
	{
		/// <summary>
		/// Always true for table spaces; the short-name hooks overridden near the end of the class
		/// check and record short names in the owning database's TableSpaceShortenNameMap.
		/// </summary>
		public override bool ShortNameElement
		{
			get
			{
				return true;
			}
			
		}
		virtual public IDatabase OwningDatabase
		{
			get
			{
				return owningDatabase;
			}
			
		}
		/// <summary>
		/// Set by the constructor and null after removeFromDatabase; containsTableSpaceDependency
		/// tests for that null before accept walks to it.
		/// </summary>
		virtual public ITableSpaceDependency TableSpaceDependency
		{
			get
			{
				return tableSpaceDependency;
			}
			
		}
		/// <summary>
		/// Null until createUsingBlock is first called; hasUsingBlock reports which case holds.
		/// </summary>
		virtual public IUsingBlock UsingBlock
		{
			get
			{
				return tablespaceUsingBlock;
			}
			
		}
		/// <summary>
		/// Starts as the first type listed by the owning database's definition (see
		/// initDefaultTagValue), and the setter records a new value with UPDATE_STATE.
		/// queryAvailableTableSpaceTypies returns the same list the default is taken from.
		/// </summary>
		virtual public sbyte TableSpaceType
		{
			get
			{
				return getTableSpaceTypeData();
			}
			
			set
			{
				updateTableSpaceTypeData(value);
			}
			
		}
		/// <summary>
		/// The setter goes through updateIsDefaultData, so setAsDefault and setAsNotDefault record
		/// the change with UPDATE_STATE like any other edit; the value starts false from InitBlock.
		/// </summary>
		virtual public bool Default
		{
			get
			{
				return getIsDefaultData();
			}
			
			set
			{
				updateIsDefaultData(value);
			}
			
		}
		/// <summary>
		/// Derived on each read from Default, so it has no storage and no setter of its own.
		/// </summary>
		virtual public bool NotDefault
		{
			get
			{
				return !Default;
			}
			
		}
		/// <summary>
		/// Alias of ExtentSize: both read and write the same "extentSize" entry, so a write through
		/// either one is seen by the other. Starts at 1.
		/// </summary>
		virtual public int SecondaryQuantity
		{
			get
			{
				return getExtentSizeData();
			}
			
			set
			{
				updateExtentSizeData(value);
			}
			
		}
		/// <summary>
		/// Alias of PrefetchSize over the same "prefetchSize" entry; a write through either is seen
		/// by both. Starts at 1.
		/// </summary>
		virtual public int PrimaryQuantity
		{
			get
			{
				return getPrefetchSizeData();
			}
			
			set
			{
				updatePrefetchSizeData(value);
			}
			
		}
		/// <summary>
		/// Starts at -1 from InitBlock, as do PctFree, DSSize, NumParts, SegSize and MaxRows.
		/// </summary>
		virtual public int FreePage
		{
			get
			{
				return getFreePageData();
			}
			
			set
			{
				updateFreePageData(value);
			}
			
		}
		virtual public int PctFree
		{
			get
			{
				return getPctFreeData();
			}
			
			set
			{
				updatePctFreeData(value);
			}
			
		}
		/// <summary>
		/// This byte-valued setting starts at 0 in InitBlock, as do Log, GbpCache, TrackMod,
		/// LockSize, Close, Compress, Encoding, LockPart, PageSize and ManagedBy.
		/// </summary>
		virtual public sbyte Define
		{
			get
			{
				return getDefineData();
			}
			
			set
			{
				updateDefineData(value);
			}
			
		}
		virtual public sbyte Log
		{
			get
			{
				return getLogData();
			}
			
			set
			{
				updateLogData(value);
			}
			
		}
		virtual public sbyte GbpCache
		{
			get
			{
				return getGbpCacheData();
			}
			
			set
			{
				updateGbpCacheData(value);
			}
			
		}
		virtual public sbyte TrackMod
		{
			get
			{
				return getTrackModData();
			}
			
			set
			{
				updateTrackModData(value);
			}
			
		}
		virtual public bool MemberCluster
		{
			get
			{
				return getIsMemberClusterData();
			}
			
			set
			{
				updateIsMemberClusterData(value);
			}
			
		}
		virtual public int DSSize
		{
			get
			{
				return getDSSizeData();
			}
			
			set
			{
				updateDSSizeData(value);
			}
			
		}
		virtual public int NumParts
		{
			get
			{
				return getNumPartsData();
			}
			
			set
			{
				updateNumPartsData(value);
			}
			
		}
		/// <summary>
		/// The string entries (PartitionList, BufferPool and the lockMax value behind getLockMax)
		/// get no starting value in InitBlock or the constructor.
		/// </summary>
		virtual public string PartitionList
		{
			get
			{
				return getPartitionListData();
			}
			
			set
			{
				updatePartitionListData(value);
			}
			
		}
		virtual public bool PartsMemberCluster
		{
			get
			{
				return getIsPartsMemberClusterData();
			}
			
			set
			{
				updateIsPartsMemberClusterData(value);
			}
			
		}
		virtual public int SegSize
		{
			get
			{
				return getSegSizeData();
			}
			
			set
			{
				updateSegSizeData(value);
			}
			
		}
		virtual public sbyte LockSize
		{
			get
			{
				return getLockSizeData();
			}
			
			set
			{
				updateLockSizeData(value);
			}
			
		}
		virtual public sbyte Close
		{
			get
			{
				return getCloseData();
			}
			
			set
			{
				updateCloseData(value);
			}
			
		}
		virtual public sbyte Compress
		{
			get
			{
				return getCompressData();
			}
			
			set
			{
				updateCompressData(value);
			}
			
		}
		virtual public sbyte Encoding
		{
			get
			{
				return getEncodingData();
			}
			
			set
			{
				updateEncodingData(value);
			}
			
		}
		virtual public sbyte LockPart
		{
			get
			{
				return getLockPartData();
			}
			
			set
			{
				updateLockPartData(value);
			}
			
		}
		virtual public int MaxRows
		{
			get
			{
				return getMaxRowsData();
			}
			
			set
			{
				updateMaxRowsData(value);
			}
			
		}
		virtual public string BufferPool
		{
			get
			{
				return getBufferPoolData();
			}
			
			set
			{
				updateBufferPoolData(value);
			}
			
		}
		/// <summary>
		/// Shares the "extentSize" entry with SecondaryQuantity.
		/// </summary>
		virtual public int ExtentSize
		{
			get
			{
				return getExtentSizeData();
			}
			
			set
			{
				updateExtentSizeData(value);
			}
			
		}
		/// <summary>
		/// Shares the "prefetchSize" entry with PrimaryQuantity.
		/// </summary>
		virtual public int PrefetchSize
		{
			get
			{
				return getPrefetchSizeData();
			}
			
			set
			{
				updatePrefetchSizeData(value);
			}
			
		}
		virtual public sbyte PageSize
		{
			get
			{
				return getPageSizeData();
			}
			
			set
			{
				updatePageSizeData(value);
			}
			
		}
		virtual public sbyte ManagedBy
		{
			get
			{
				return getManagedByData();
			}
			
			set
			{
				updateManagedByData(value);
			}
			
		}
		/// <summary>
		/// Created empty in InitBlock and only exposed here; the short-name checks at the end of
		/// the class use the owning database's TableSpaceShortenNameMap instead.
		/// </summary>
		virtual public NameHashMap ShortenNameMap
		{
			get
			{
				return shortenNameMap;
			}
			
		}
		/// <summary>
		/// Created empty in InitBlock; nothing else in this class reads or fills it.
		/// </summary>
		virtual public NameHashMap CodeNameMap
		{
			get
			{
				return codeNameMap;
			}
			
		}
		/// <summary>
		/// Created on demand by createUsingBlock, and a table space holds at most one.
		/// </summary>
		private UsingBlock tablespaceUsingBlock = null;
		/// <summary>
		/// Set in the constructor through addTableSpaceDependencyToDatabase, replaced if that
		/// method is called again, and cleared by removeFromDatabase.
		/// </summary>
		internal TableSpaceDependency tableSpaceDependency = null;
		/// <summary>
		/// Containers keyed by name. addContainer stores a ContainersFactory under the name, and
		/// containsContainer, getContainer and removeContainer all look up by that same key.
		/// </summary>
		private ContainerHashMap containers;
		private NameHashMap shortenNameMap;
		private NameHashMap codeNameMap;
		/// <summary>
		/// Assigned in the constructor after InitBlock. initDefaultTagValue, the name checks and
		/// container-name generation all read it, so it must be set before any of them run.
		/// </summary>
		internal Database owningDatabase;
		
		/// <summary>
		/// The base call already dereferences owningDatabase for its data model, so a null database
		/// fails before the body runs. Order inside the body matters: InitBlock needs no database,
		/// but initDefaultTagValue reads owningDatabase and so has to come after the assignment.
		/// The dependency is built from getDataModel().getDatabase(owningDatabase), which relies on
		/// the base part already being set up.
		/// </summary>
		internal TableSpace(string tableSpaceName, IUniqueIdentity uniqueIdentity, Database owningDatabase):base(tableSpaceName, uniqueIdentity, owningDatabase.getDataModel(), (DataGraphVertex) owningDatabase, tableSpaceShape)
		{
			InitBlock();
			this.owningDatabase = owningDatabase;
			addTableSpaceDependencyToDatabase(this.owningDatabase);
			initDefaultTagValue();
		}
		
		/// <summary>
		/// Shared by every TableSpace. C# runs the static constructor before the first instance is
		/// built, so the shape is complete by the time the instance constructor hands it to the
		/// base.
		/// </summary>
		private static IOrderedNamedDataCollectionShape tableSpaceShape;
		static TableSpace()
		{
			{
				// The 26 passed here equals the number of defineShape calls below. The names
				// defined here are the keys the private accessors pass to getByteData,
				// getIntegerData, getBooleanData and getStringData. Each accessor spells its key
				// exactly as it is defined here, case included, for example "GBPCache" and
				// "trackmod".
				tableSpaceShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(26);
				
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("tableSpaceType", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("isDefault", 5);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("bufferPool", 0);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("extentSize", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("prefetchSize", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("pageSize", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("managedBy", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("freePage", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("pctFree", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("define", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("log", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("GBPCache", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("trackmod", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("isMemberCluster", 5);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("dsSize", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("numParts", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("partitionList", 0);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("isPartsMemberCluster", 5);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("segSize", 3);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("lockSize", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("lockMax", 0);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("close", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("compress", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("encoding", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("lockPart", 1);
				((IOrderedNamedDataCollectionShapeDesigner) tableSpaceShape).defineShape("maxRows", 3);
			}
		}
		/// <summary>
		/// Runs after the base constructor has received the shape. Every value here is stored with
		/// INITIALIZE_VALUE, while the update* methods used by property setters pass UPDATE_STATE,
		/// so starting values and later edits are recorded with different states.
		/// </summary>
		private void  InitBlock()
		{
			shortenNameMap = new NameHashMap();
			codeNameMap = new NameHashMap();
			containers = createContainerHashMap();
			setIsDefaultData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setExtentSizeData(1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setPrefetchSizeData(1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setPageSizeData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setManagedByData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setFreePageData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setPctFreeData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDefineData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setLogData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setGbpCacheData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setTrackModData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsMemberClusterData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDSSizeData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setNumPartsData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsPartsMemberClusterData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setSegSizeData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setLockSizeData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setCloseData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setCompressData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setEncodingData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setLockPartData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setMaxRowsData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		/// <summary>
		/// Picks element 0 of the database definition's table-space types. For example, if the list
		/// is {3, 5}, the table space starts as type 3. An empty list throws
		/// IndexOutOfRangeException, so the definition must list at least one type.
		/// </summary>
		private void  initDefaultTagValue()
		{
			setTableSpaceTypeData((sbyte) (owningDatabase.getDatabaseDefinition().enumerateTableSpaceTypies()[0]), IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		
		public virtual bool containsTableSpaceDependency()
		{
			return !(tableSpaceDependency == null);
		}
		
		/// <summary>
		/// Copies a container into this table space and keeps the source's name unless a container
		/// with that name already exists here. For example, copying "C1" while "C1" is present
		/// draws a fresh identifier from createContainerName and stores the new container under it.
		/// The source's data attributes are then copied, and the name data attribute is set back to
		/// the generated identifier so the stored name matches the key the container is filed
		/// under.
		/// </summary>
		public virtual IContainer addContainerLike(IContainer container)
		{
			IContainer newContainer = null;
			string name = null;
			bool hasDuplicate = containsContainer(container.getName());
			if (hasDuplicate)
			{
				name = createContainerName();
			}
			else
			{
				name = container.getName();
			}
			newContainer = addContainer(name);
			newContainer.copyDataAttributesFrom(container);
			if (hasDuplicate)
			{
				((Container) containers.get_Renamed(name)).NameDataAttributeOnly = name;
			}
			return newContainer;
		}
		
		/// <summary>
		/// Uses a generated name that is not yet a key in containers.
		/// </summary>
		public virtual IContainer addContainer()
		{
			return addContainer(createContainerName());
		}
		
		public virtual IContainer addContainer(string containerName)
		{
			return addContainer(containerName, VoidUniqueIdentity);
		}
		
		/// <summary>
		/// Hands the map a ContainersFactory rather than a Container. The Container itself is made
		/// by the factory's createStateGraphVertex, with this table space as its owner.
		/// </summary>
		public virtual IContainer addContainer(string containerName, IUniqueIdentity uniqueIdentity)
		{
			return containers.put(containerName, new ContainersFactory(containerName, uniqueIdentity, this));
		}
		
		public virtual IContainer getContainer(string containerName)
		{
			return containers.get_Renamed(containerName);
		}
		
		/// <summary>
		/// modified() runs before the removal is attempted, so it is called even when no container
		/// has that name.
		/// </summary>
		public virtual IContainer removeContainer(string containerName)
		{
			modified();
			return containers.remove(containerName);
		}
		
		public virtual bool containsContainer(string containerName)
		{
			return containers.containsKey(containerName);
		}
		
		public virtual bool containsContainers()
		{
			return containers.NotEmpty;
		}
		
		public virtual void  enumerateContainers(IContainerConsumer containerConsumer)
		{
			containers.enumerateExistent(containerConsumer);
		}
		
		/// <summary>
		/// Removes this table space from the database under its current name. Clearing the
		/// dependency afterwards makes containsTableSpaceDependency false, so later accept calls
		/// skip it.
		/// </summary>
		public virtual void  removeFromDatabase()
		{
			owningDatabase.removeTableSpace(getName());
			tableSpaceDependency = null;
		}
		
		/// <summary>
		/// Replaces any existing dependency with a new one that points at the model's Database for
		/// the given database; the constructor calls it with the owning database.
		/// </summary>
		public virtual ITableSpaceDependency addTableSpaceDependencyToDatabase(IDatabase database)
		{
			tableSpaceDependency = createTableSpaceDependency(this, getDataModel().getDatabase(database));
			return tableSpaceDependency;
		}
		
		/// <summary>
		/// Asks the owning database for a new table-space name. If setName rejects it with
		/// ElementNamespaceConflictException, the exception is swallowed and the name stays as it
		/// was. The return value is therefore the old name in that case and the new one otherwise.
		/// </summary>
		public virtual string rename()
		{
			try
			{
				setName(owningDatabase.createTableSpaceName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}
		
		public virtual sbyte[] queryAvailableTableSpaceTypies()
		{
			return OwningDatabase.getDatabaseDefinition().enumerateTableSpaceTypies();
		}
		
		private ContainerHashMap createContainerHashMap()
		{
			return new ContainerHashMap();
		}
		
		private Container createContainer(string containerName, IUniqueIdentity uniqueIdentity)
		{
			return new Container(containerName, uniqueIdentity, this);
		}
		
		private TableSpaceDependency createTableSpaceDependency(TableSpace tableSpace, Database owningDatabase)
		{
			return new TableSpaceDependency(tableSpace, owningDatabase);
		}
		
		/// <summary>
		/// Draws identifiers from the database's identifier definition and retries while the drawn
		/// one is already a container name, so the value returned is not a current key in
		/// containers.
		/// </summary>
		private string createContainerName()
		{
			string identifier = null;
			do 
			{
				identifier = OwningDatabase.getDatabaseIdentifierDefinition().createContainerIdentifier();
			}
			while (containsContainer(identifier));
			return identifier;
		}
		
		/// <summary>
		/// The first call creates the using block, and later calls return that same instance.
		/// </summary>
		public virtual IUsingBlock createUsingBlock()
		{
			if (!hasUsingBlock())
				tablespaceUsingBlock = new UsingBlock(this);
			return UsingBlock;
		}
		
		public virtual bool hasUsingBlock()
		{
			return !(tablespaceUsingBlock == null);
		}
		
		/// <summary>
		/// A table space may take a new name only if the owning database has no table space by that
		/// name.
		/// </summary>
		public override bool canChangeNameTo(string newName)
		{
			return !owningDatabase.containsTableSpace(newName);
		}
		
		/// <summary>
		/// Nothing is updated here when the name changes; this override touches neither the
		/// containers map nor the database.
		/// </summary>
		public override void  nameChange(string originalName, string newName)
		{
		}
		
		public virtual void  setAsDefault()
		{
			Default = true;
		}
		
		public virtual void  setAsNotDefault()
		{
			Default = false;
		}
		
		/// <summary>
		/// lockMax has no property of its own. This pair is its only public access, and the setter
		/// records the value with UPDATE_STATE.
		/// </summary>
		public virtual void  setLockMax(string lockMax)
		{
			updateLockMaxData(lockMax);
		}
		
		public virtual string getLockMax()
		{
			return getLockMaxData();
		}
		
		/// <summary>
		/// Each field has three private helpers: get* reads the entry, update* writes it with
		/// UPDATE_STATE for the property setters, and set* writes it with a state chosen by the
		/// caller, which InitBlock uses with INITIALIZE_VALUE.
		/// </summary>
		private sbyte getTableSpaceTypeData()
		{
			return getByteData("tableSpaceType");
		}
		
		private void  updateTableSpaceTypeData(sbyte tableSpaceType)
		{
			setByteData("tableSpaceType", tableSpaceType, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setTableSpaceTypeData(sbyte tableSpaceType, sbyte updateState)
		{
			setByteData("tableSpaceType", tableSpaceType, updateState);
		}
		
		private bool getIsDefaultData()
		{
			return getBooleanData("isDefault");
		}
		
		private void  updateIsDefaultData(bool isDefault)
		{
			setBooleanData("isDefault", isDefault, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsDefaultData(bool isDefault, sbyte updateState)
		{
			setBooleanData("isDefault", isDefault, updateState);
		}
		
		private int getFreePageData()
		{
			return getIntegerData("freePage");
		}
		
		private void  updateFreePageData(int freePage)
		{
			setIntegerData("freePage", freePage, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setFreePageData(int freePage, sbyte updateState)
		{
			setIntegerData("freePage", freePage, updateState);
		}
		
		private int getPctFreeData()
		{
			return getIntegerData("pctFree");
		}
		
		private void  updatePctFreeData(int pctFree)
		{
			setIntegerData("pctFree", pctFree, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setPctFreeData(int pctFree, sbyte updateState)
		{
			setIntegerData("pctFree", pctFree, updateState);
		}
		
		private sbyte getDefineData()
		{
			return getByteData("define");
		}
		
		private void  updateDefineData(sbyte defineData)
		{
			setByteData("define", defineData, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDefineData(sbyte defineData, sbyte updateState)
		{
			setByteData("define", defineData, updateState);
		}
		
		private sbyte getLogData()
		{
			return getByteData("log");
		}
		
		private void  updateLogData(sbyte logData)
		{
			setByteData("log", logData, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLogData(sbyte logData, sbyte updateState)
		{
			setByteData("log", logData, updateState);
		}
		
		private sbyte getGbpCacheData()
		{
			return getByteData("GBPCache");
		}
		
		private void  updateGbpCacheData(sbyte gbpCacheData)
		{
			setByteData("GBPCache", gbpCacheData, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setGbpCacheData(sbyte gbpCacheData, sbyte updateState)
		{
			setByteData("GBPCache", gbpCacheData, updateState);
		}
		
		private sbyte getTrackModData()
		{
			return getByteData("trackmod");
		}
		
		private void  updateTrackModData(sbyte trackMod)
		{
			setByteData("trackmod", trackMod, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setTrackModData(sbyte trackMod, sbyte updateState)
		{
			setByteData("trackmod", trackMod, updateState);
		}
		
		private bool getIsMemberClusterData()
		{
			return getBooleanData("isMemberCluster");
		}
		
		private void  updateIsMemberClusterData(bool isMemberClustert)
		{
			setBooleanData("isMemberCluster", isMemberClustert, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsMemberClusterData(bool isMemberCluster, sbyte updateState)
		{
			setBooleanData("isMemberCluster", isMemberCluster, updateState);
		}
		
		private int getDSSizeData()
		{
			return getIntegerData("dsSize");
		}
		
		private void  updateDSSizeData(int dsSize)
		{
			setIntegerData("dsSize", dsSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDSSizeData(int dsSize, sbyte updateState)
		{
			setIntegerData("dsSize", dsSize, updateState);
		}
		
		private int getNumPartsData()
		{
			return getIntegerData("numParts");
		}
		
		private void  updateNumPartsData(int numParts)
		{
			setIntegerData("numParts", numParts, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setNumPartsData(int numParts, sbyte updateState)
		{
			setIntegerData("numParts", numParts, updateState);
		}
		
		private string getPartitionListData()
		{
			return getStringData("partitionList");
		}
		
		private void  updatePartitionListData(string partitionList)
		{
			setStringData("partitionList", partitionList, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setPartitionListData(string partitionList, sbyte updateState)
		{
			setStringData("partitionList", partitionList, updateState);
		}
		
		private bool getIsPartsMemberClusterData()
		{
			return getBooleanData("isPartsMemberCluster");
		}
		
		private void  updateIsPartsMemberClusterData(bool isPartsMemberClustert)
		{
			setBooleanData("isPartsMemberCluster", isPartsMemberClustert, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsPartsMemberClusterData(bool isPartsMemberCluster, sbyte updateState)
		{
			setBooleanData("isPartsMemberCluster", isPartsMemberCluster, updateState);
		}
		
		private int getSegSizeData()
		{
			return getIntegerData("segSize");
		}
		
		private void  updateSegSizeData(int segSize)
		{
			setIntegerData("segSize", segSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setSegSizeData(int segSize, sbyte updateState)
		{
			setIntegerData("segSize", segSize, updateState);
		}
		
		private sbyte getLockSizeData()
		{
			return getByteData("lockSize");
		}
		
		private void  updateLockSizeData(sbyte lockSize)
		{
			setByteData("lockSize", lockSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLockSizeData(sbyte lockSize, sbyte updateState)
		{
			setByteData("lockSize", lockSize, updateState);
		}
		
		private string getLockMaxData()
		{
			return getStringData("lockMax");
		}
		
		private void  updateLockMaxData(string lockMax)
		{
			setStringData("lockMax", lockMax, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLockMaxData(string lockMax, sbyte updateState)
		{
			setStringData("lockMax", lockMax, updateState);
		}
		
		private sbyte getCloseData()
		{
			return getByteData("close");
		}
		
		private void  updateCloseData(sbyte close)
		{
			setByteData("close", close, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setCloseData(sbyte close, sbyte updateState)
		{
			setByteData("close", close, updateState);
		}
		
		private sbyte getCompressData()
		{
			return getByteData("compress");
		}
		
		private void  updateCompressData(sbyte compress)
		{
			setByteData("compress", compress, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setCompressData(sbyte compress, sbyte updateState)
		{
			setByteData("compress", compress, updateState);
		}
		
		private sbyte getEncodingData()
		{
			return getByteData("encoding");
		}
		
		private void  updateEncodingData(sbyte encoding)
		{
			setByteData("encoding", encoding, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setEncodingData(sbyte encoding, sbyte updateState)
		{
			setByteData("encoding", encoding, updateState);
		}
		
		private sbyte getLockPartData()
		{
			return getByteData("lockPart");
		}
		
		private void  updateLockPartData(sbyte lockPart)
		{
			setByteData("lockPart", lockPart, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLockPartData(sbyte lockPart, sbyte updateState)
		{
			setByteData("lockPart", lockPart, updateState);
		}
		
		private int getMaxRowsData()
		{
			return getIntegerData("maxRows");
		}
		
		private void  updateMaxRowsData(int maxRows)
		{
			setIntegerData("maxRows", maxRows, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setMaxRowsData(int maxRows, sbyte updateState)
		{
			setIntegerData("maxRows", maxRows, updateState);
		}
		
		private string getBufferPoolData()
		{
			return getStringData("bufferPool");
		}
		
		private void  updateBufferPoolData(string bufferPool)
		{
			setStringData("bufferPool", bufferPool, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setBufferPoolData(string bufferPool, sbyte updateState)
		{
			setStringData("bufferPool", bufferPool, updateState);
		}
		
		private int getExtentSizeData()
		{
			return getIntegerData("extentSize");
		}
		
		private void  updateExtentSizeData(int extentSize)
		{
			setIntegerData("extentSize", extentSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setExtentSizeData(int extentSize, sbyte updateState)
		{
			setIntegerData("extentSize", extentSize, updateState);
		}
		
		private int getPrefetchSizeData()
		{
			return getIntegerData("prefetchSize");
		}
		
		private void  updatePrefetchSizeData(int frefetchSize)
		{
			setIntegerData("prefetchSize", frefetchSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setPrefetchSizeData(int frefetchSize, sbyte updateState)
		{
			setIntegerData("prefetchSize", frefetchSize, updateState);
		}
		
		private sbyte getPageSizeData()
		{
			return getByteData("pageSize");
		}
		
		private void  updatePageSizeData(sbyte pageSize)
		{
			setByteData("pageSize", pageSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setPageSizeData(sbyte pageSize, sbyte updateState)
		{
			setByteData("pageSize", pageSize, updateState);
		}
		
		private sbyte getManagedByData()
		{
			return getByteData("managedBy");
		}
		
		private void  updateManagedByData(sbyte managedBy)
		{
			setByteData("managedBy", managedBy, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setManagedByData(sbyte managedBy, sbyte updateState)
		{
			setByteData("managedBy", managedBy, updateState);
		}
		
		/// <summary>
		/// Visits only this table space, with no acceptVisitor() check and no walk to the
		/// dependency, unlike accept below.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit((ITableSpace) this);
		}
		/// <summary>
		/// Dependent-first order: when acceptVisitor() allows it, the dependency (if still present)
		/// accepts the visitor first, and this table space is visited after it.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				if (containsTableSpaceDependency())
					((IDataModelVisitorAcceptor) this.TableSpaceDependency).accept(dataModelVisitor);
				((IDataModelVisitor) dataModelVisitor).visit((ITableSpace) this);
			}
		}
		
		/// <summary>
		/// Names may be as long as the database's MaxLength and no longer. With a MaxLength of 18,
		/// an 18-character name passes and a 19-character one fails.
		/// </summary>
		internal override bool queryThisNameLengthValid(string name)
		{
			int length = owningDatabase.MaxLength;
			return name.Length <= length;
		}
		/// <summary>
		/// Short names must be unique across the owning database's map, so the check uses the
		/// database's TableSpaceShortenNameMap rather than this table space's ShortenNameMap.
		/// </summary>
		internal override bool canChangeShortennameTo(string shortname)
		{
			NameHashMap tableSpaceShortenNameMap = owningDatabase.TableSpaceShortenNameMap;
			return !tableSpaceShortenNameMap.containsKey(shortname);
		}
		/// <summary>
		/// Removes this table space's current ShortenName from the database's map and reports
		/// whether an entry was there, judged by a non-null removed value.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			NameHashMap tableSpaceShortenNameMap = owningDatabase.TableSpaceShortenNameMap;
			string removedValue = tableSpaceShortenNameMap.remove(ShortenName);
			return !(removedValue == null);
		}
		/// <summary>
		/// Records the mapping from shortenName to name in the database's shared map and returns
		/// whatever NameHashMap.add reports.
		/// </summary>
		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			NameHashMap tableSpaceShortenNameMap = owningDatabase.TableSpaceShortenNameMap;
			return tableSpaceShortenNameMap.add(shortenName, name);
		}
		
		/// <summary>
		/// Holds a container's name, identity and owning table space until createStateGraphVertex
		/// is called. Because the class is nested, it can call the owner's private createContainer.
		/// </summary>
		public class ContainersFactory : IStateGraphVertexFactory
		{
			public ContainersFactory(string containerName, IUniqueIdentity uniqueIdentity, TableSpace enclosingInstance)
			{
				InitBlock(containerName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(string containerName, IUniqueIdentity uniqueIdentity, TableSpace enclosingInstance)
			{
				this.containerName = containerName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			private string containerName;
			private IUniqueIdentity uniqueIdentity;
			private TableSpace enclosingInstance;
			public TableSpace Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Each call builds a new Container from the stored name and identity, owned by the
			/// enclosing table space.
			/// </summary>
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createContainer(containerName, uniqueIdentity);
			}
		}
	}
}
