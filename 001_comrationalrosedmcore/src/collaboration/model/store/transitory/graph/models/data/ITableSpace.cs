/*
 * Declares the contract for a table space owned by a database, covering its storage settings, its
 * containers, an optional using block and a dependency link to the database. The constant sets
 * those settings use follow the interface. Most settings are sbyte codes listed in the
 * ...Enumeration structs, and the Shape structs hold string keys named after the settings.
 * Containers follow the usual add, contains, get and remove pattern, with enumeration through a
 * consumer. The enumerations and keys for ITable live here too.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <remarks>
	///   <para>Model interface for the TableSpace modeling element type.  Represents a physical database storage area containing an independent set of control files, table definitions and index definitions.</para>
	/// </remarks>
	public interface ITableSpace : IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		IDatabase OwningDatabase
		{
			get;
		}
		/// <summary>
		/// addTableSpaceDependencyToDatabase returns this same type, and
		/// containsTableSpaceDependency reports whether one is present.
		/// </summary>
		ITableSpaceDependency TableSpaceDependency
		{
			get;
		}
		/// <summary>
		/// UsingBlock is get-only. A new block comes from createUsingBlock, and hasUsingBlock
		/// reports whether one exists.
		/// </summary>
		IUsingBlock UsingBlock
		{
			get;
		}
		sbyte TableSpaceType
		{
			get;
			set;
		}
		bool Default
		{
			get;
			set;
		}
		bool NotDefault
		{
			get;
		}
		string BufferPool
		{
			get;
			set;
		}
		int ExtentSize
		{
			get;
			set;
		}
		int PrefetchSize
		{
			get;
			set;
		}
		/// <summary>
		/// PageSize and ManagedBy start their code lists at a real value rather than EMPTY. An
		/// unset sbyte is 0, which reads as FOUR_KILOBYTES or DATABASE, not as empty.
		/// </summary>
		sbyte PageSize
		{
			get;
			set;
		}
		sbyte ManagedBy
		{
			get;
			set;
		}
		int FreePage
		{
			get;
			set;
		}
		int PctFree
		{
			get;
			set;
		}
		int SecondaryQuantity
		{
			get;
			set;
		}
		int PrimaryQuantity
		{
			get;
			set;
		}
		sbyte Define
		{
			get;
			set;
		}
		sbyte Log
		{
			get;
			set;
		}
		sbyte GbpCache
		{
			get;
			set;
		}
		sbyte TrackMod
		{
			get;
			set;
		}
		bool MemberCluster
		{
			get;
			set;
		}
		int DSSize
		{
			get;
			set;
		}
		int NumParts
		{
			get;
			set;
		}
		string PartitionList
		{
			get;
			set;
		}
		bool PartsMemberCluster
		{
			get;
			set;
		}
		int SegSize
		{
			get;
			set;
		}
		sbyte LockSize
		{
			get;
			set;
		}
		sbyte Close
		{
			get;
			set;
		}
		sbyte Compress
		{
			get;
			set;
		}
		sbyte Encoding
		{
			get;
			set;
		}
		sbyte LockPart
		{
			get;
			set;
		}
		int MaxRows
		{
			get;
			set;
		}

		IContainer addContainerLike(IContainer container);

		IContainer addContainer();

		IContainer addContainer(string containerName);

		IContainer addContainer(string containerName, IUniqueIdentity uniqueIdentity);

		ITableSpaceDependency addTableSpaceDependencyToDatabase(IDatabase database);

		bool containsContainer(string containerName);

		bool containsContainers();

		bool containsTableSpaceDependency();

		void enumerateContainers(IContainerConsumer containerConsumer);

		IContainer getContainer(string containerName);

		IContainer removeContainer(string containerName);

		void removeFromDatabase();

		string rename();

		sbyte[] queryAvailableTableSpaceTypies();

		IUsingBlock createUsingBlock();

		bool hasUsingBlock();

		void setAsDefault();

		void setAsNotDefault();

		/// <summary>
		/// LockMax has no property. It is a string set and read through this pair, and
		/// ITableSpace_LockMax.SYSTEM is a ready-made value for it.
		/// </summary>
		void setLockMax(string lockMax);

		string getLockMax();
	}

	/// <summary>
	/// The Close, Compress, Define, LockPart, Log and TrackMod structs all use 0 for EMPTY, 1 for
	/// YES and 2 for NO. Because 0 is the default sbyte, an unset field reads as EMPTY.
	/// </summary>
	public struct ITableSpace_CloseEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}

	public struct ITableSpace_CompressEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}

	public struct ITableSpace_DefineEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}

	/// <summary>
	/// Values 0 to 3 match ITable_EncodingEnumeration exactly, and that struct adds NONE as 4. A
	/// table-space code can therefore go into ITable.Encoding unchanged, but a table's NONE has no
	/// table-space equivalent.
	/// </summary>
	public struct ITableSpace_EncodingEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte ASCII = 1;
		public const sbyte EBCDIC = 2;
		public const sbyte UNICODE = 3;
	}

	/// <summary>
	/// NONE is 4 here but 3 in ITable_AuditEnumeration and 2 in ITable_DataCaptureEnumeration, so
	/// codes with the same name cannot be compared across structs.
	/// </summary>
	public struct ITableSpace_GbpCacheEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte CHANGED = 1;
		public const sbyte ALL = 2;
		public const sbyte SYSTEM = 3;
		public const sbyte NONE = 4;
	}

	public struct ITableSpace_LockMax
	{
		public const string SYSTEM = "SYSTEM";
	}

	public struct ITableSpace_LockPartEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}

	public struct ITableSpace_LockSizeEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte ANY = 1;
		public const sbyte TABLESPACE = 2;
		public const sbyte TABLE = 3;
		public const sbyte PAGE = 4;
		public const sbyte ROW = 5;
		public const sbyte LOB = 6;
	}

	public struct ITableSpace_LogEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}

	/// <summary>
	/// ENUMERATION_LENGTH counts the real values rather than naming a setting. DATABASE and SYSTEM
	/// are 0 and 1, so it is 2, and a valid code satisfies 0 &lt;= code &lt; ENUMERATION_LENGTH.
	/// </summary>
	public struct ITableSpace_ManagedByEnumeration
	{
		public const sbyte DATABASE = 0;
		public const sbyte SYSTEM = 1;
		public const sbyte ENUMERATION_LENGTH = 2;
	}

	/// <summary>
	/// ENUMERATION_LENGTH is 5 here, one past THIRTYTWO_KILOBYTES at 4, so it can size an array
	/// indexed by page-size code.
	/// </summary>
	public struct ITableSpace_PageSizeEnumeration
	{
		public const sbyte FOUR_KILOBYTES = 0;
		public const sbyte EIGHT_KILOBYTES = 1;
		public const sbyte SIXTEEN_KILOBYTES = 2;
		public const sbyte TWENTYFOUR_KILOBYTES = 3;
		public const sbyte THIRTYTWO_KILOBYTES = 4;
		public const sbyte ENUMERATION_LENGTH = 5;
	}

	/// <summary>
	/// Each string is a lowerCamel key named after a table-space setting. IS_DEFAULT goes with the
	/// Default property, and LOCKMAX goes with setLockMax and getLockMax, since LockMax has no
	/// property.
	/// </summary>
	public struct ITableSpace_Shape
	{
		public const string TABLE_SPACE_TYPE = "tableSpaceType";
		public const string IS_DEFAULT = "isDefault";
		public const string BUFFER_POOL = "bufferPool";
		public const string EXTENT_SIZE = "extentSize";
		public const string PREFETCH_SIZE = "prefetchSize";
		public const string PAGE_SIZE = "pageSize";
		public const string MANAGED_BY = "managedBy";
		public const string DEFINE = "define";
		public const string FREEPAGE = "freePage";
		public const string PCTFREE = "pctFree";
		public const string LOG = "log";
		public const string GBPCACHE = "gbpcache";
		public const string TRACKMOD = "trackmod";
		public const string IS_MEMBER_CLUSTER = "isMemberCluster";
		public const string DSSIZE = "dsSize";
		public const string NUMPARTS = "numParts";
		public const string PARTITION_LIST = "partitionList";
		public const string IS_PARTS_MEMBER_CLUSTER = "isPartsMemberCluster";
		public const string SEGSIZE = "segSize";
		public const string LOCKSIZE = "lockSize";
		public const string LOCKMAX = "lockMax";
		public const string CLOSE = "close";
		public const string COMPRESS = "compress";
		public const string ENCODING = "encoding";
		public const string LOCKPART = "lockPart";
		public const string MAXROWS = "maxRows";
	}

	public struct ITableSpace_TableSpaceTypeEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte REGULAR = 1;
		public const sbyte SYSTEM_TEMPORARY = 2;
		public const sbyte USER_TEMPORARY = 3;
		public const sbyte PERMANENT = 4;
		public const sbyte TEMPORARY = 5;
		public const sbyte LONG = 6;
		public const sbyte ENUMERATION_LENGTH = 7;
		public const sbyte LARGE = 8;
		public const sbyte LOB = 9;
	}

	public struct ITableSpace_TrackModEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}

	public struct ITable_AuditEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte ALL = 1;
		public const sbyte CHANGES = 2;
		public const sbyte NONE = 3;
	}

	public struct ITable_DataCaptureEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte CHANGES = 1;
		public const sbyte NONE = 2;
	}

	public struct ITable_EncodingEnumeration
	{
		public const sbyte EMPTY = 0;
		public const sbyte ASCII = 1;
		public const sbyte EBCDIC = 2;
		public const sbyte UNICODE = 3;
		public const sbyte NONE = 4;
	}

	/// <summary>
	/// These keys use capitalised, underscored text. For example, ENCODING here is "Encoding" while
	/// ITableSpace_Shape.ENCODING is "encoding", and C# == treats the two as different strings.
	/// </summary>
	public struct ITable_Shape
	{
		public const string TABLESPACE_NAME = "tablespaceName";
		public const string AUDIT = "Audit";
		public const string DATA_CAPTURE = "DataCapture";
		public const string ENCODING = "Encoding";
		public const string ERASE = "Erase";
		public const string HAS_LIKE_STATEMENT = "Has_Like_Statement";
		public const string LIKE_TABLENAME = "Like_Tablename";
		public const string LIKE_INCLUDE_IDENTITY = "Like_Include_Identity";
		public const string LIKE_COLUMN_ATTR = "Like_Column_Attr";
	}
}
