/*
 * Models an index on a table's columns as a key constraint whose settings live in named slots of a
 * shared data shape instead of in fields. Public properties route through private get/update/set
 * helpers: update writes with UPDATE_STATE, set takes the state flag from the caller, and the
 * constructor seeds defaults with INITIALIZE_VALUE. Before an index is marked clustered, the
 * owning table's key constraints are scanned, and the setter throws if one of them already reports
 * itself clustered. Partitions are kept in a name-keyed map and built on demand through a nested
 * factory. An optional using block is created lazily.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using IDataGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields;
	using IDataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex;
	using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
	using IDataGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
	using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
	using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IGraphVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor;
	using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
	using IOrderedNamedDataCollectionShapeDesigner = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner;
	using OrderedNamedDataCollectionShapeFactory = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory;
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
	using MutableBoolean = com.rational.rose.dm.util.MutableBoolean;

	/// <summary>
	/// The type tests below answer true only for isIndexConstraint, so code holding an
	/// IKeyConstraint can tell an index apart before casting to IIndexProperties.
	/// </summary>
	internal class IndexConstraint : KeyConstraint, IIndexConstraint, IIndexProperties
	{
		internal const string NAME = "Index";
		/// <summary>
		/// Null until createUsingBlock runs, so callers check hasUsingBlock or call
		/// createUsingBlock to get a non-null block.
		/// </summary>
		public virtual IUsingBlock UsingBlock
		{
			get
			{
				return this.indexUsingBlock;
			}

		}
		public virtual bool IndexClustered
		{
			get
			{
				return getIsIndexClusteredData();
			}
			set
			{
				// The existence check and the write run only when stateChanged returns true for
				// the current and requested values.
				if (stateChanged(IndexClustered, value))
				{
					// Clearing the flag needs no scan, because it cannot add a second clustered
					// index to the table.
					if (value == false)
					{
						// Writes with IGNORE_STATE, unlike the other property setters in this
						// class, which use UPDATE_STATE.
						setIsIndexClusteredData(value, IDataGraphVertex_Fields.IGNORE_STATE);
					}
					else if (!clusteredIndexConstraintAlreadyExists())
					{
						setIsIndexClusteredData(value, IDataGraphVertex_Fields.IGNORE_STATE);
					}
					else
					{
						// The stored flag stays unchanged and the caller receives
						// ClusteredIndexConstraintAlreadyExistsException.
						throw createClusteredIndexConstraintAlreadyExistsException();
					}
				}
			}

		}
		/// <summary>
		/// Stored in an integer slot and written as given, with no range check in this class.
		/// </summary>
		public virtual int IndexFillFactor
		{
			get
			{
				return getIndexFillFactorData();
			}
			set
			{
				updateIndexFillFactorData(value);
			}

		}
		public virtual bool IndexUnique
		{
			get
			{
				return getIsIndexUniqueData();
			}
			set
			{
				updateIsIndexUniqueData(value);
			}

		}
		/// <summary>
		/// Plain field, assigned once by createUsingBlock and never replaced afterwards.
		/// </summary>
		private UsingBlock indexUsingBlock = null;
		/// <summary>
		/// Shared by every instance and built by the static constructor, which C# runs before the
		/// first instance constructor can pass it to the base class.
		/// </summary>
		private static IOrderedNamedDataCollectionShape indexConstraintShape;
		/// <summary>
		/// Partitions of this constraint keyed by name; each constraint gets its own map in
		/// InitBlock.
		/// </summary>
		private PartitionHashMap partitionContainers;
		/// <summary>
		/// Called from the constructor body, which C# runs after the base constructor has received
		/// the shape. freepage and piecesize_num start at -1, the byte settings at 0 and the string
		/// settings empty; the fill factor, clustered and unique slots are not seeded here.
		/// </summary>
		private void InitBlock()
		{
			partitionContainers = new PartitionHashMap();
			setFreePageData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setGBPCacheData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setBufferPoolData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setCloseData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDeferData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setCopyData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setPieceSizeNumData(-1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setPieceSizeTypeData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setClusterBlockData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		/// <summary>
		/// Hands the shared static shape to KeyConstraint, then seeds the storage defaults.
		/// </summary>
		internal IndexConstraint(string indexName, IUniqueIdentity uniqueIdentity, Column[] owningColumns): base(indexName, uniqueIdentity, owningColumns, indexConstraintShape)
		{
			InitBlock();
		}
		/// <summary>
		/// Each setting has a get, an update that writes with UPDATE_STATE, and a set that takes
		/// the state flag from the caller. Each string key must match a name defined in the static
		/// constructor.
		/// </summary>
		private bool getIsIndexClusteredData()
		{
			return getBooleanData("isIndexClustered");
		}
		private void updateIsIndexClusteredData(bool isIndexClustered)
		{
			setBooleanData("isIndexClustered", isIndexClustered, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setIsIndexClusteredData(bool isIndexClustered, sbyte updateState)
		{
			setBooleanData("isIndexClustered", isIndexClustered, updateState);
		}
		private int getIndexFillFactorData()
		{
			return getIntegerData("indexFillFactor");
		}
		private void updateIndexFillFactorData(int indexFillFactor)
		{
			setIntegerData("indexFillFactor", indexFillFactor, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setIndexFillFactorData(int indexFillFactor, sbyte updateState)
		{
			setIntegerData("indexFillFactor", indexFillFactor, updateState);
		}
		private bool getIsIndexUniqueData()
		{
			return getBooleanData("isIndexUnique");
		}
		private void updateIsIndexUniqueData(bool isIndexUnique)
		{
			setBooleanData("isIndexUnique", isIndexUnique, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setIsIndexUniqueData(bool isIndexUnique, sbyte updateState)
		{
			setBooleanData("isIndexUnique", isIndexUnique, updateState);
		}
		/// <summary>
		/// Only this type test answers true; the clustered scan uses it to pick out index
		/// constraints.
		/// </summary>
		public override bool isIndexConstraint()
		{
			return true;
		}
		public override bool isForeignKeyConstraint()
		{
			return false;
		}
		public override bool isPrimaryKeyConstraint()
		{
			return false;
		}
		public override bool isUniqueKeyConstraint()
		{
			return false;
		}
		/// <summary>
		/// Delegates to the owning table, which removes the entry under this constraint's current
		/// name.
		/// </summary>
		public override void removeFromTable()
		{
			OwningTable.removeIndexConstraint(getName());
		}
		/// <summary>
		/// The new name is tested against the owning schema's index constraints rather than only
		/// this table's.
		/// </summary>
		public override bool canChangeNameTo(string newName)
		{
			return (!owningTable.owningSchema.containsIndexConstraint(newName));
		}
		/// <summary>
		/// Forwards both names to the owning table so its index entry follows the rename.
		/// </summary>
		public override void nameChange(string originalName, string newName)
		{
			owningTable.indexConstraintNameChange(originalName, newName);
		}
		/// <summary>
		/// Creates the block only on the first call, so repeated calls return the same instance
		/// instead of replacing it.
		/// </summary>
		public virtual IUsingBlock createUsingBlock()
		{
			if (!hasUsingBlock())
				indexUsingBlock = new UsingBlock(this);
			return UsingBlock;
		}
		public virtual bool hasUsingBlock()
		{
			return (indexUsingBlock != null);
		}
		/// <summary>
		/// The consumer is a separate object, so it records a hit in a MutableBoolean, and this
		/// method reads that value after the enumeration returns.
		/// </summary>
		private bool clusteredIndexConstraintAlreadyExists()
		{
			MutableBoolean clusteredIndexConstraintAlreadyExists = new MutableBoolean(false);
			owningTable.enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer(clusteredIndexConstraintAlreadyExists, this));
			return clusteredIndexConstraintAlreadyExists.True;
		}
		private ClusteredIndexConstraintAlreadyExistsException createClusteredIndexConstraintAlreadyExistsException()
		{
			return new ClusteredIndexConstraintAlreadyExistsException();
		}

		/// <summary>
		/// Goes through the IndexClustered setter, so the clustered-existence check and its
		/// exception both apply.
		/// </summary>
		public virtual void setIndexAsClustered()
		{
			IndexClustered = true;
		}
		/// <summary>
		/// Clears the flag through the IndexClustered setter and swallows
		/// ClusteredIndexConstraintAlreadyExistsException.
		/// </summary>
		public virtual void setIndexAsNonClustered()
		{
			try
			{
				IndexClustered = false;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException)
			{
			}
		}
		public virtual void setIndexAsUnique()
		{
			IndexUnique = true;
		}
		public virtual void setIndexAsNotUnique()
		{
			IndexUnique = false;
		}

		/// <summary>
		/// These storage settings share one pattern: the getter reads a shape slot, and the setter
		/// writes it with UPDATE_STATE and no validation.
		/// </summary>
		public virtual int FreePage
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
		public virtual sbyte GBPCache
		{
			get
			{
				return getGBPCacheData();
			}
			set
			{
				updateGBPCacheData(value);
			}
		}
		public virtual string BufferPool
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
		public virtual sbyte Close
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
		public virtual sbyte Defer
		{
			get
			{
				return getDeferData();
			}
			set
			{
				updateDeferData(value);
			}
		}
		public virtual sbyte Copy
		{
			get
			{
				return getCopyData();
			}
			set
			{
				updateCopyData(value);
			}
		}
		public virtual int PieceSizeNum
		{
			get
			{
				return getPieceSizeNumData();
			}
			set
			{
				updatePieceSizeNumData(value);
			}
		}
		public virtual sbyte PieceSizeType
		{
			get
			{
				return getPieceSizeTypeData();
			}
			set
			{
				updatePieceSizeTypeData(value);
			}
		}
		public virtual string ClusterBlock
		{
			get
			{
				return getClusterBlockData();
			}
			set
			{
				updateClusterBlockData(value);
			}
		}


		/// <summary>
		/// The keys are case-sensitive and must match the static constructor character for
		/// character, for example "piecesize_num" and "GBPCache".
		/// </summary>
		private int getFreePageData()
		{
			return getIntegerData("freepage");
		}
		private void updateFreePageData(int num)
		{
			setIntegerData("freepage", num, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setFreePageData(int num, sbyte updateState)
		{
			setIntegerData("freepage", num, updateState);
		}

		private sbyte getGBPCacheData()
		{
			return getByteData("GBPCache");
		}
		private void updateGBPCacheData(sbyte type)
		{
			setByteData("GBPCache", type, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setGBPCacheData(sbyte type, sbyte updateState)
		{
			setByteData("GBPCache", type, updateState);
		}

		private string getBufferPoolData()
		{
			return getStringData("bufferPool");
		}
		private void updateBufferPoolData(string name)
		{
			setStringData("bufferPool", name, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setBufferPoolData(string name, sbyte updateState)
		{
			setStringData("bufferPool", name, updateState);
		}

		private sbyte getCloseData()
		{
			return getByteData("close");
		}
		private void updateCloseData(sbyte type)
		{
			setByteData("close", type, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setCloseData(sbyte type, sbyte updateState)
		{
			setByteData("close", type, updateState);
		}

		private sbyte getDeferData()
		{
			return getByteData("defer");
		}
		private void updateDeferData(sbyte type)
		{
			setByteData("defer", type, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setDeferData(sbyte type, sbyte updateState)
		{
			setByteData("defer", type, updateState);
		}

		private sbyte getCopyData()
		{
			return getByteData("copy");
		}
		private void updateCopyData(sbyte type)
		{
			setByteData("copy", type, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setCopyData(sbyte type, sbyte updateState)
		{
			setByteData("copy", type, updateState);
		}

		private int getPieceSizeNumData()
		{
			return getIntegerData("piecesize_num");
		}
		private void updatePieceSizeNumData(int num)
		{
			setIntegerData("piecesize_num", num, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setPieceSizeNumData(int num, sbyte updateState)
		{
			setIntegerData("piecesize_num", num, updateState);
		}

		private sbyte getPieceSizeTypeData()
		{
			return getByteData("piecesize_type");
		}
		private void updatePieceSizeTypeData(sbyte type)
		{
			setByteData("piecesize_type", type, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setPieceSizeTypeData(sbyte type, sbyte updateState)
		{
			setByteData("piecesize_type", type, updateState);
		}

		private string getClusterBlockData()
		{
			return getStringData("cluster_block");
		}
		private void updateClusterBlockData(string str)
		{
			setStringData("cluster_block", str, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void setClusterBlockData(string str, sbyte updateState)
		{
			setStringData("cluster_block", str, updateState);
		}



		/// <summary>
		/// Builds the shared shape with 13, matching the thirteen defineShape calls below, so the
		/// two must be kept in step. The second argument pairs with the accessor in use: slots read
		/// by getIntegerData share one code, and the same holds for getBooleanData, getByteData and
		/// getStringData. A new setting needs an entry here and a matching get/update/set triple.
		/// </summary>
		static IndexConstraint()
		{
			indexConstraintShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(13);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("indexFillFactor", 3);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("isIndexClustered", 5);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("isIndexUnique", 5);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("UsingBlock", 0);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("freepage", 3);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("GBPCache", 1);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("bufferPool", 0);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("close", 1);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("defer", 1);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("copy", 1);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("piecesize_num", 3);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("piecesize_type", 1);
			((IOrderedNamedDataCollectionShapeDesigner) indexConstraintShape).defineShape("cluster_block", 0);

		} // End of Static Initializer

		/// <summary>
		/// Defers Partition construction: the partition map receives this factory, and
		/// createStateGraphVertex builds the Partition from the stored name and identity.
		/// </summary>
		public class ContainersFactory : IStateGraphVertexFactory
		{
			private string partitionName;
			private IUniqueIdentity uniqueIdentity;
			private IndexConstraint enclosingInstance;
			public ContainersFactory(string partitionName, IUniqueIdentity uniqueIdentity, IndexConstraint enclosingInstance)
			{
				InitBlock(partitionName, uniqueIdentity, enclosingInstance);
			}
			private void InitBlock(string partitionName, IUniqueIdentity uniqueIdentity, IndexConstraint enclosingInstance)
			{
				this.partitionName = partitionName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			public IndexConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			/// <summary>
			/// Calls the enclosing constraint's private createPartition, so each partition is bound
			/// to the index that added it.
			/// </summary>
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createPartition(partitionName, uniqueIdentity);
			}
		}


		/// <summary>
		/// Falls back to the inherited VoidUniqueIdentity when the caller supplies no identity.
		/// </summary>
		public virtual IPartition addPartition(string partitionName)
		{
			return addPartition(partitionName, VoidUniqueIdentity);
		}
		/// <summary>
		/// Returns whatever the partition map's put returns for this name and a new factory.
		/// </summary>
		public virtual IPartition addPartition(string partitionName, IUniqueIdentity uniqueIdentity)
		{
			return partitionContainers.put(partitionName, new ContainersFactory(partitionName, uniqueIdentity, this));
		}
		private Partition createPartition(string partitionName, IUniqueIdentity uniqueIdentity)
		{
			return new Partition(partitionName, uniqueIdentity, this);
		}
		public virtual IPartition getPartition(string paritionName)
		{
			return partitionContainers.get_Renamed(paritionName);
		}
		public virtual IPartition removePartition(string paritionName)
		{
			return partitionContainers.remove(paritionName);
		}
		public virtual bool containsPartition(string partitionName)
		{
			return partitionContainers.containsKey(partitionName);
		}
		public virtual bool containsPartitions()
		{
			return partitionContainers.NotEmpty;
		}
		/// <summary>
		/// Goes through the map's enumerateExistent rather than its enumerate.
		/// </summary>
		public virtual void enumeratePartitions(IPartitionConsumer partitionConsumer)
		{
			partitionContainers.enumerateExistent(partitionConsumer);
		}


		/// <summary>
		/// Consumer for the clustered scan. It only ever sets the shared flag and never clears it,
		/// so a single clustered hit makes the result true.
		/// </summary>
		private class AnonymousClassIKeyConstraintConsumer : IKeyConstraintConsumer
		{
			private MutableBoolean clusteredIndexConstraintAlreadyExists;
			private IndexConstraint enclosingInstance;
			public AnonymousClassIKeyConstraintConsumer(MutableBoolean clusteredIndexConstraintAlreadyExists, IndexConstraint enclosingInstance)
			{
				InitBlock(clusteredIndexConstraintAlreadyExists, enclosingInstance);
			}
			private void InitBlock(MutableBoolean clusteredIndexConstraintAlreadyExists, IndexConstraint enclosingInstance)
			{
				this.clusteredIndexConstraintAlreadyExists = clusteredIndexConstraintAlreadyExists;
				this.enclosingInstance = enclosingInstance;
			}
			public IndexConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			public virtual void consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				// Index constraints and unique constraints are both read through IIndexProperties,
				// so a clustered unique constraint also blocks a new clustered index.
				if (keyConstraint.isIndexConstraint() || keyConstraint.UniqueConstraint)
				{
					if (((IIndexProperties) keyConstraint).IndexClustered)
						clusteredIndexConstraintAlreadyExists.setAsTrue();
				}
			}
		}

		/// <summary>
		/// Visits this constraint as IIndexConstraint with no further check.
		/// </summary>
		public override void acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit((IIndexConstraint) this);
		}
		/// <summary>
		/// Visits only when the inherited acceptVisitor check returns true.
		/// </summary>
		public override void accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
				((IDataModelVisitor) dataModelVisitor).visit((IIndexConstraint) this);
		}
	}
}
