/*
 * Holds the state shared by the database reverse-engineering services. This is one hashtable of
 * tables keyed by name, hashtables for relationships, stored procedures, wrapped procedures,
 * functions and wrapped functions, and a list of views. Subclasses implement schemaInit,
 * populatePhysicalDatabase, populateTable, dumpTables and closeDB, and fill the collections
 * through the protected setters; callers read them back through the enumerator methods. The Has
 * flags decide which optional objects a subclass reads. PercentComplete and the progress constants
 * bound what is reported to the callback.
 */
using System;
using com.rational.rose.dm.core.feature.services.engineering.database.util;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	
	public abstract class DatabaseServices : IGetReverseEngineerInfo, ITableMap, com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType
	{
		public abstract System.String[] AllCatalogs
		{
			get;
			
		}
		public abstract System.String CatalogName
		{
			set;
			
		}

		public abstract bool populatePhysicalDatabase();
		public abstract bool schemaInit();
		public abstract bool populateTable();
		public abstract void  dumpTables();
		public abstract void  closeDB();

		internal const System.String EIGHTSPACES = "        ";
		internal const int MINPROGRESS = 20;
		/// <summary>
		/// MAXPROGRESS is also the value a subclass reports when its starting point already exceeds
		/// it and after a successful table pass.
		/// </summary>
		internal const int MAXPROGRESS = 70;
		/// <summary>
		/// Subclasses set this from schemaInit's result so the schema reader is created only once.
		/// </summary>
		protected internal bool schemaInitialized = false;
		
		/// <summary>
		/// Output stream for dumpTables, opened and closed by the subclass.
		/// </summary>
		protected internal System.IO.FileStream destination = null;
		
		/// <summary>
		/// May be null; the subclass shown checks it before each progress report.
		/// </summary>
		protected internal IReverseEngineeringFromDBCallBack callBack = null;
		
		/// <summary>
		/// Tables keyed by name. containsKey, contains, keys, size, clear and remove below work on
		/// this map only.
		/// </summary>
		protected internal System.Collections.Hashtable dbTableHashtable;
		protected internal System.Collections.Hashtable dbRelationshipHashtable;
		protected internal System.Collections.Hashtable dbStoredProcedureHashtable;
		protected internal System.Collections.Hashtable dbWrappedStoredProcedureHashtable;
		protected internal System.Collections.Hashtable dbFunctionHashtable;
		protected internal System.Collections.Hashtable dbWrappedFunctionHashtable;
		protected internal System.Collections.ArrayList dbView;
		protected internal System.String connectionString;
		protected internal System.String catalogName;
		protected internal int dbType;
		protected internal System.String[] allCatalogs;
		protected internal int increment = 0;
		protected internal bool hasTrigger = false;
		protected internal bool hasStoredProcedure = false;
		protected internal bool hasWrappedStoredProcedure = false;
		protected internal bool hasView = false;
		protected internal bool hasIndices = false;
		protected internal BaseSchema baseSchema;
		protected internal System.IO.FileInfo destination_file;
		protected internal IReverseEngineeringFromDBOption opt;
		
		protected internal int percentComplete;

		/// <summary>
		/// percentComplete starts at MAXPROGRESS, so a subclass table pass begins at 70 unless a
		/// caller lowers it through PercentComplete first.
		/// </summary>
		private void  InitBlock()
		{
			opt = new ReverseEngineeringFromDBOption();
			percentComplete = MAXPROGRESS;
		}
		protected internal virtual System.Collections.ArrayList Views
		{
			set
			{
				// The old list is emptied in place before it is replaced, so any other reference
				// to the old list then sees it empty.
				if (dbView.Count != 0)
				{
					System.Collections.ArrayList tempObjVector = dbView;
					tempObjVector.RemoveRange(0, tempObjVector.Count);
				}
				dbView = value;
			}
			
		}
		/// <summary>
		/// Counts only tables; procedures, views and relationships do not affect it.
		/// </summary>
		public virtual bool Empty
		{
			get
			{
				return dbTableHashtable.Count == 0;
			}
			
		}
		protected internal virtual System.Collections.Hashtable Relationship
		{
			get
			{
				return dbRelationshipHashtable;
			}
			
			// Like the other collection setters, this clears the previously held table before
			// storing the new one, so references to the old table see it emptied.
			set
			{
				if (dbRelationshipHashtable.Count != 0)
					dbRelationshipHashtable.Clear();
				dbRelationshipHashtable = value;
			}
			
		}
		protected internal virtual System.Collections.Hashtable StoredProcedures
		{
			get
			{
				return dbStoredProcedureHashtable;
			}
			
			set
			{
				if (dbStoredProcedureHashtable.Count != 0)
					dbStoredProcedureHashtable.Clear();
				dbStoredProcedureHashtable = value;
			}
			
		}
		protected internal virtual System.Collections.Hashtable WrappedStoredProcedures
		{
			get
			{
				return dbWrappedStoredProcedureHashtable;
			}
			
			set
			{
				if (dbWrappedStoredProcedureHashtable.Count != 0)
					dbWrappedStoredProcedureHashtable.Clear();
				dbWrappedStoredProcedureHashtable = value;
			}
			
		}
		protected internal virtual System.Collections.Hashtable WrappedFunctions
		{
			get
			{
				return dbWrappedFunctionHashtable;
			}
			
			set
			{
				if (dbWrappedFunctionHashtable.Count != 0)
					dbWrappedFunctionHashtable.Clear();
				dbWrappedFunctionHashtable = value;
			}
			
		}
		protected internal virtual System.Collections.Hashtable Functions
		{
			get
			{
				return dbFunctionHashtable;
			}
			
			set
			{
				if (dbFunctionHashtable.Count != 0)
					dbFunctionHashtable.Clear();
				dbFunctionHashtable = value;
			}
			
		}
		protected internal virtual IReverseEngineeringFromDBCallBack CallBack
		{
			get
			{
				return callBack;
			}
			
			set
			{
				callBack = value;
			}
			
		}
		protected internal virtual int PercentComplete
		{
			get
			{
				return percentComplete;
			}
			
			set
			{
				percentComplete = value;
			}
			
		}
		protected internal virtual bool HasTrigger
		{
			get
			{
				return hasTrigger;
			}
			
			set
			{
				hasTrigger = value;
			}
			
		}
		protected internal virtual bool HasStoredProcedure
		{
			get
			{
				return hasStoredProcedure;
			}
			
			set
			{
				hasStoredProcedure = value;
			}
			
		}
		protected internal virtual bool HasView
		{
			get
			{
				return hasView;
			}
			
			set
			{
				hasView = value;
			}
			
		}
		protected internal virtual bool HasIndices
		{
			get
			{
				return hasIndices;
			}
			
			set
			{
				hasIndices = value;
			}
			
		}
		
		/// <summary>
		/// This constructor leaves catalogName null. Both constructors allocate every collection,
		/// so the setters and enumerators can run before any population.
		/// </summary>
		public DatabaseServices(System.String connectionString, int databaseType)
		{
			InitBlock();
			this.connectionString = connectionString;
			dbTableHashtable = new System.Collections.Hashtable();
			dbRelationshipHashtable = new System.Collections.Hashtable();
			dbStoredProcedureHashtable = new System.Collections.Hashtable();
			dbWrappedStoredProcedureHashtable = new System.Collections.Hashtable();
			dbFunctionHashtable = new System.Collections.Hashtable();
			dbWrappedFunctionHashtable = new System.Collections.Hashtable();
			dbView = new System.Collections.ArrayList(10);
			dbType = databaseType;
		}
		public DatabaseServices(System.String connectionString, System.String catalogName, int databaseType)
		{
			InitBlock();
			this.connectionString = connectionString;
			dbTableHashtable = new System.Collections.Hashtable();
			dbRelationshipHashtable = new System.Collections.Hashtable();
			dbStoredProcedureHashtable = new System.Collections.Hashtable();
			dbWrappedStoredProcedureHashtable = new System.Collections.Hashtable();
			dbFunctionHashtable = new System.Collections.Hashtable();
			dbWrappedFunctionHashtable = new System.Collections.Hashtable();
			dbView = new System.Collections.ArrayList(10);
			dbType = databaseType;
			this.catalogName = catalogName;
		}
		/// <summary>
		/// Both lookups return null here; a subclass must override them to return anything.
		/// </summary>
		public virtual System.Object[] getTables(System.String schemaName)
		{
			return null;
		}
		public virtual System.Object[] getSchema(System.String catalogName)
		{
			return null;
		}
		/// <summary>
		/// Affects only the table map, not procedures, views or relationships.
		/// </summary>
		public virtual void  remove(System.String tableName)
		{
			SupportClass.HashtableRemove(dbTableHashtable, tableName);
		}
		/* elements() */
		public virtual System.Collections.IEnumerator elements()
		{
			return dbTableHashtable.Values.GetEnumerator();
		}
		public virtual System.Collections.IEnumerator elementsForStoreProcedures()
		{
			return dbStoredProcedureHashtable.Values.GetEnumerator();
		}
		public virtual System.Collections.IEnumerator elementsForWrappedStoreProcedures()
		{
			return dbWrappedStoredProcedureHashtable.Values.GetEnumerator();
		}
		public virtual System.Collections.IEnumerator elementsForFunctions()
		{
			return dbFunctionHashtable.Values.GetEnumerator();
		}
		public virtual System.Collections.IEnumerator elementsForWrappedFunctions()
		{
			return dbWrappedFunctionHashtable.Values.GetEnumerator();
		}
		public virtual System.Collections.IEnumerator elementsForViews()
		{
			// The enumerator runs over the live list. The Views setter empties that list in place,
			// after which the next ArrayList enumeration step throws.
			System.Collections.ArrayList viewHashList = dbView;
			return viewHashList.GetEnumerator();
		}
		/* containsKey(Object) */
		public virtual bool containsKey(System.Object object_Renamed)
		{
			return dbTableHashtable.ContainsKey(object_Renamed);
		}
		/* contains(Object) */
		public virtual bool contains(System.Object object_Renamed)
		{
			return dbTableHashtable.ContainsValue(object_Renamed);
		}
		/* keys() */
		public virtual System.Collections.IEnumerator keys()
		{
			return dbTableHashtable.Keys.GetEnumerator();
		}
		/* size() */
		public virtual int size()
		{
			return dbTableHashtable.Count;
		}
		/* clear() */
		public virtual void  clear()
		{
			dbTableHashtable.Clear();
		}
		
		public virtual System.String parseConnectionString(System.String stringValueToParse)
		{
			// Finds the first occurrence of the key text anywhere in connectionString and returns
			// what follows it, up to the next semicolon or the end. With DSN=SALES;UID=u, the key
			// UID= gives u and DSN= gives SALES, and an absent key gives an empty string.
			int startPos = connectionString.IndexOf(stringValueToParse);
			System.String returnValue = "";
			if (startPos != - 1)
			{
				System.String stringValueComplete = connectionString.Substring(startPos);
				int endPos = stringValueComplete.IndexOf(";");
				if (endPos != - 1)
					returnValue = stringValueComplete.Substring(stringValueToParse.Length, (endPos) - (stringValueToParse.Length));
				else
					returnValue = stringValueComplete.Substring(stringValueToParse.Length, (stringValueComplete.Length) - (stringValueToParse.Length));
			}
			return returnValue;
		}
		
		protected internal virtual void  printTables()
		{
			
		}
	}
}
