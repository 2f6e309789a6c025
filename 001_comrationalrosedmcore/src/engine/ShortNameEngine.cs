/*
 * Works out a short database-legal name for each element of a data model: databases, tablespaces,
 * schemas, tables, views, columns, triggers, constraints, indexes, stored procedure packages,
 * stored procedures, relationships and view dependencies. Each createShortenName overload picks
 * the NameHashMap of the element's container and hands it to setShortenName (or
 * setShortenNameFortable for tables). That routine tries the code name first, then the model name,
 * and falls back to generateUniqueShortName when a name is too long or already taken. Per-database
 * length limits are read once from the current user's registry. Elements that already hold a short
 * name are kept in an instance table keyed by a "::" path, so a later clash can rename the earlier
 * holder.
 */
using System;
using System.Collections;
using System.Text;
using Microsoft.Win32;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using PersistentTags = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields;

namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// 	ShortNameEngine is used to calculate the ShortName for each element in Data Modeler
	/// </summary>
	public class ShortNameEngine
	{
		/// <summary>
		/// Fallback length limit, used when the registry holds no usable value or the target
		/// database is not recognised.
		/// </summary>
		private const int MAX_NAME_LENGTH = 128;
		/// <summary>
		/// The property is per instance, but its backing field is static, so setting it through any
		/// engine changes the value seen by every engine.
		/// </summary>
		public virtual bool ShortenNameEngine
		{
			get
			{
				return m_shortenNameEngine;
			}
			set
			{
				m_shortenNameEngine = value;
			}
		}
		/// <summary>
		/// Prefix of the path keys built for databases and tablespaces in
		/// getShortenNameWithFullPath.
		/// </summary>
		private string COMPONENT_VIEW = "Component View";
		private string LOGICAL_VIEW = "Logical View";
		
		/// <summary>
		/// This nested type hides the imported Tags_Fields in plain lookups inside the class, so
		/// the persistent tag set is reached through the PersistentTags alias instead.
		/// </summary>
		public struct Tags_Fields
		{
			public static readonly string CODE_NAME = "CodeName";
		}
		
		/// <summary>
		/// The Oracle, SQL Server, DB2, Adaptive Server and ANSI strings are both the registry
		/// value names read by loadMaxLength and the keys accepted by getDatabaseMaxLength; DEFAULT
		/// falls through to MAX_NAME_LENGTH there.
		/// </summary>
		public struct Databases_Fields
		{
			public static readonly string DEFAULT = "Default";
			public static readonly string ORACEL = "Oracle";
			public static readonly string SQLSERVER = "SQL Server";
			public static readonly string DB2 = "DB2";
			public static readonly string ADAPTIVE = "Adaptive Server";
			public static readonly string ANSI = "ANSI";
		}
		
		/// <summary>
		/// These limits are filled once by the static constructor and never change afterwards, so a
		/// registry edit only takes effect in a new process.
		/// </summary>
		private static readonly int dbOracleMaxLength;
		private static readonly int dbDB2MaxLength;
		private static readonly int dbSqlMaxLength;
		private static readonly int dbAdaptiveMaxLength;
		private static readonly int dbAnsiMaxLength;
		
		/// <summary>
		/// A static counter shared by every engine; each generate call resets it to 0 before
		/// counting up suffixes.
		/// </summary>
		private static int uniqueCounter = 0;
		/// <summary>
		/// Maps a full "::" path of a short name to the DataModelItemPair holding it;
		/// setShortenName reads it on a clash to find and rename the element that took the name
		/// earlier.
		/// </summary>
		private Hashtable dmPairHashTable;
		private static bool m_shortenNameEngine = true;

		/// <summary>
		/// Links a model item to its transitory graph element, so the element's ShortenName can be
		/// rewritten later when a clash is found.
		/// </summary>
		private class DataModelItemPair
		{
			public virtual IDMItem DMItem
			{
				get
				{
					return dmItem;
				}
				
			}
			public virtual IAbstractDataModelElement AbstractDMElement
			{
				get
				{
					return abstractDataModelElement;
				}
				
			}
			public ShortNameEngine Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(ShortNameEngine enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			private ShortNameEngine enclosingInstance;
			private IDMItem dmItem;
			private IAbstractDataModelElement abstractDataModelElement;
			
			public DataModelItemPair(ShortNameEngine enclosingInstance, IDMItem dmItem, IAbstractDataModelElement abstractDataModelElement)
			{
				InitBlock(enclosingInstance);
				this.dmItem = dmItem;
				this.abstractDataModelElement = abstractDataModelElement;
			}
		}
		
		
		/// <summary>
		/// Each engine starts with an empty path table, so clashes are only detected among elements
		/// named by the same instance.
		/// </summary>
		public ShortNameEngine()
		{
			dmPairHashTable = new Hashtable();
		}
		
		
		/// <summary>
		/// Returns the registry value named keyName as an int, or 128 in every failing case: a
		/// missing key, a missing value, an empty string, or text that Int32.Parse rejects.
		/// </summary>
		private static int loadMaxLength(string keyName)
		{
			int maxLen = MAX_NAME_LENGTH;
			
			try
			{
				RegistryKey regKey = null;
				string regKeyName = "Software\\Rational Software\\Rose\\Addins\\Data Modeler\\Databases";

				// When the subkey is missing, OpenSubKey yields null, the if is skipped and the
				// default is returned below.
				regKey = Registry.CurrentUser.OpenSubKey(regKeyName);

				if (regKey != null)
				{
					// A missing value comes back as null, so the Equals call below throws; the
					// empty catch turns that into the default.
					String regValue = (String)regKey.GetValue(keyName);
					
					if (!regValue.Equals(""))
						maxLen =  Int32.Parse(regValue);
					
					return maxLen;
				}
			}
			catch (Exception)
			{
			}
			
			return maxLen;
		}
		
		/// <summary>
		/// Get the max length for objet name of the destination database(default, client's ODBC source)
		/// </summary>
		/// <param name="database"> </param>
		/// <returns> the max length for objet name of the destination database
		/// </returns>
		public static int getDatabaseMaxLength(String database)
		{
			// The match is exact and case-sensitive, so "oracle" gets 128 rather than the Oracle
			// limit; a null argument throws.
			if (database.Equals(Databases_Fields.ORACEL))
				return dbOracleMaxLength;
			else if (database.Equals(Databases_Fields.SQLSERVER))
				return dbSqlMaxLength;
			else if (database.Equals(Databases_Fields.DB2))
				return dbDB2MaxLength;
			else if (database.Equals(Databases_Fields.ADAPTIVE))
				return dbAdaptiveMaxLength;
			else if (database.Equals(Databases_Fields.ANSI))
				return dbAnsiMaxLength;
			
			// "Default" and any unknown name end here.
			return MAX_NAME_LENGTH;
		}
		
		/// <summary>
		/// Create shortenName for a database
		/// </summary>
		/// <param name="dmDatabase">
		/// </param>
		/// <param name="database">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMDatabase dmDatabase, IDatabase database)
		{
			// Databases are not gated by the schema's ShortenNameEngine tag; their names are made
			// unique within the owning data model's map.
			try
			{
				NameHashMap nameMap = database.getOwningDataModel().ShortenNameMap;
				String shortenName = setShortenName(dmDatabase, dmDatabase, database, nameMap);
				String itemShortenNameWithPath = getShortenNameWithFullPath(dmDatabase, shortenName);
				SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmDatabase, database));
				
				return shortenName;
			}
			catch (Exception)
			{
				return "";
			}
		}
		
		/// <summary>
		/// Create shortenName for a tablespace
		/// </summary>
		/// <param name="dmTablespace">
		/// </param>
		/// <param name="tablespace">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMTableSpace dmTablespace, ITableSpace tablespace)
		{
			try
			{
				// Tablespaces compete only with other tablespaces of the same database, and the
				// length limit comes from that database's target.
				NameHashMap nameMap = tablespace.OwningDatabase.TableSpaceShortenNameMap;
				String shortenName = setShortenName(dmTablespace, dmTablespace.Database, tablespace, nameMap);
				String itemShortenNameWithPath = getShortenNameWithFullPath(dmTablespace, shortenName);
				SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmTablespace, tablespace));
				
				return shortenName;
			}
			catch (Exception)
			{
				return "";
			}
		}
		
		/// <summary>
		/// Create shortenName for a schema
		/// </summary>
		/// <param name="dmSchema">
		/// </param>
		/// <param name="schema">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public virtual String createShortenName(IDMPackage dmSchema, ISchema schema)
		{
			// The schema's ShortenNameEngine tag must equal "TRUE" in any case; otherwise the
			// schema gets "" and none of its code names are seeded.
			if (dmSchema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				//populate codename into schema's codename map. This step is before the step to create
				//short name for schema and its children, so that code name is created first if its short name can not be created.
				NameHashMap codenameMap = schema.CodeNameMap;
				// Every table, view and package id is seeded into the schema's code-name map with
				// its CodeName tag, or with its model name when the tag is empty. forceAdd is
				// used, so a second pass over the same schema does not stop on existing ids.
				IDMTable[] table = dmSchema.Tables;
				IDMView[] view = dmSchema.Views;
				IDMStoredProcedurePackage[] storedProcedurePackage = dmSchema.StoredProcedurePackages;
				for (int i = 0; i < table.Length; i++)
				{
					String itemCodeName = table[i].getTagValue(Tags_Fields.CODE_NAME);
					
					if (itemCodeName.Equals(""))
						codenameMap.forceAdd(table[i].UniqueId.Identifier, table[i].Name);
					else
						codenameMap.forceAdd(table[i].UniqueId.Identifier, itemCodeName);
				}
				
				for (int i = 0; i < view.Length; i++)
				{
					String itemCodeName = view[i].getTagValue(Tags_Fields.CODE_NAME);
					
					if (itemCodeName.Equals(""))
						codenameMap.forceAdd(view[i].UniqueId.Identifier, view[i].Name);
					else
						codenameMap.forceAdd(view[i].UniqueId.Identifier, itemCodeName);
				}
				
				for (int i = 0; i < storedProcedurePackage.Length; i++)
				{
					String itemCodeName = storedProcedurePackage[i].getTagValue(Tags_Fields.CODE_NAME);
					
					if (itemCodeName.Equals(""))
						codenameMap.forceAdd(storedProcedurePackage[i].UniqueId.Identifier, storedProcedurePackage[i].Name);
					else
						codenameMap.forceAdd(storedProcedurePackage[i].UniqueId.Identifier, itemCodeName);
				}
				
				try
				{
					//calculate maxlength by the target database of its owning database.
					IDatabase database = schema.OwningDatabase;
					// The database's MaxLength is updated from its target before names are made.
					// If the owning database is null, the map lookup below throws and the catch
					// returns "".
					if (database != null)
						database.MaxLength = getDefinedDBMaxLength(dmSchema.Database);
					NameHashMap nameMap = schema.OwningDatabase.SchemaShortenNameMap;
					String shortenName = setShortenName(dmSchema, dmSchema.Database, schema, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmSchema, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmSchema, schema));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a table
		/// </summary>
		/// <param name="dmTable">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMTable dmTable, ITable table)
		{
			// Tables, views, stored procedure packages and stored procedures follow their schema's
			// ShortenNameEngine tag; when it is not "TRUE" they get "" and no map is touched.
			if (dmTable.Schema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				try
				{
					NameHashMap nameMap = table.getOwningSchema().ShortenNameMap;
					NameHashMap codeMap = table.getOwningSchema().CodeNameMap;
					// Tables also need the schema's code-name map, so the table variant both
					// checks it and updates it.
					String shortenName = setShortenNameFortable(dmTable, dmTable.Schema.Database, table, nameMap, codeMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmTable, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(null, dmTable, table));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a view
		/// </summary>
		/// <param name="dmView">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMView dmView, IView view)
		{
			if (dmView.Schema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				try
				{
					NameHashMap nameMap = view.getOwningSchema().ShortenNameMap;
					String shortenName = setShortenName(dmView, dmView.Schema.Database, view, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmView, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(null, dmView, view));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a column
		/// </summary>
		/// <param name="dmColumn">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMColumn dmColumn, IColumn column)
		{
			// A column with neither table nor view defaults to "TRUE" and a null database, so it
			// is held to the 128 limit, but the path builder then throws and the catch returns "".
			String tagValue = "TRUE";
			if (dmColumn.Table != null)
				tagValue = dmColumn.Table.Schema.getTagValue(PersistentTags.ShortenNameEngine);
			else if (dmColumn.View != null)
				tagValue = dmColumn.View.Schema.getTagValue(PersistentTags.ShortenNameEngine);
			
			if (tagValue.ToUpper().Equals("TRUE".ToUpper()))
			{
				IDMDatabase dmDB = null;
				if (dmColumn.Table != null)
					dmDB = dmColumn.Table.Schema.Database;
				else if (dmColumn.View != null)
					dmDB = dmColumn.View.Schema.Database;
				
				try
				{
					// Column names need only be unique within their table or view.
					NameHashMap nameMap = column.getOwningEntity().ShortenNameMap;
					String shortenName = setShortenName(dmColumn, dmDB, column, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmColumn, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmColumn, column));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a Trigger
		/// </summary>
		/// <param name="dmTrigger">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMTrigger dmTrigger, ITrigger trigger)
		{
			// Same gating and database resolution as for columns, but the names are made unique
			// within the trigger's owning entity.
			String tagValue = "TRUE";
			if (dmTrigger.Table != null)
				tagValue = dmTrigger.Table.Schema.getTagValue(PersistentTags.ShortenNameEngine);
			else if (dmTrigger.View != null)
				tagValue = dmTrigger.View.Schema.getTagValue(PersistentTags.ShortenNameEngine);
			
			if (tagValue.ToUpper().Equals("TRUE".ToUpper()))
			{
				IDMDatabase dmDB = null;
				if (dmTrigger.Table != null)
					dmDB = dmTrigger.Table.Schema.Database;
				else if (dmTrigger.View != null)
					dmDB = dmTrigger.View.Schema.Database;
				
				try
				{
					NameHashMap nameMap = trigger.getOwningEntity().ShortenNameMap;
					String shortenName = setShortenName(dmTrigger, dmDB, trigger, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmTrigger, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmTrigger, trigger));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a constraint
		/// </summary>
		/// <param name="dmConstraint">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMConstraint dmConstraint, IConstraint constraint)
		{
			// Constraints and indexes share the owning table's name map, so a constraint and an
			// index on one table cannot end up with the same short name.
			if (dmConstraint.Table.Schema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				try
				{
					NameHashMap nameMap = constraint.OwningTable.ShortenNameMap;
					IDMDatabase dmDB = dmConstraint.Table.Schema.Database;
					String shortenName = setShortenName(dmConstraint, dmDB, constraint, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmConstraint, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmConstraint, constraint));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a index
		/// </summary>
		/// <param name="dmIndex">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMIndex dmIndex, IIndexConstraint indexConstraint)
		{
			// Uses the same table-level map as constraints.
			if (dmIndex.Table.Schema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				try
				{
					NameHashMap nameMap = indexConstraint.OwningTable.ShortenNameMap;
					IDMDatabase dmDB = dmIndex.Table.Schema.Database;
					String shortenName = setShortenName(dmIndex, dmDB, indexConstraint, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmIndex, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(null, dmIndex, indexConstraint));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a stored procedure package
		/// </summary>
		/// <param name="dmStoredProcedurePackage">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMStoredProcedurePackage dmStoredProcedurePackage, IStoredProcedurePackage storedProcedurePackage)
		{
			// Package names are made unique in the schema's map, which tables and views also use.
			if (dmStoredProcedurePackage.Schema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				try
				{
					NameHashMap nameMap = storedProcedurePackage.OwingSchema.ShortenNameMap;
					IDMDatabase dmDB = dmStoredProcedurePackage.Schema.Database;
					String shortenName = setShortenName(dmStoredProcedurePackage, dmDB, storedProcedurePackage, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmStoredProcedurePackage, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmStoredProcedurePackage, storedProcedurePackage));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a stored procedure
		/// </summary>
		/// <param name="dmStoredProcedure">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMStoredProcedure dmStoredProcedure, IStoredProcedure storedProcedure)
		{
			// The gate is read from the schema two levels up, through the package.
			if (dmStoredProcedure.StoredProcedurePackage.Schema.getTagValue(PersistentTags.ShortenNameEngine).ToUpper().Equals("TRUE".ToUpper()))
			{
				try
				{
					NameHashMap nameMap = storedProcedure.getOwningStoredProcedurePackage().ShortenNameMap;
					IDMDatabase dmDB = dmStoredProcedure.StoredProcedurePackage.Schema.Database;
					String shortenName = setShortenName(dmStoredProcedure, dmDB, storedProcedure, nameMap);
					String itemShortenNameWithPath = getShortenNameWithFullPath(dmStoredProcedure, shortenName);
					SupportClass.PutElement(dmPairHashTable, itemShortenNameWithPath, new DataModelItemPair(this, dmStoredProcedure, storedProcedure));
					
					return shortenName;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Create shortenName for a relationship
		/// </summary>
		/// <param name="dmRelationship">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMRelationship dmRelationship, IRelationship relationship)
		{
			// Relationships and view dependencies ignore the ShortenNameEngine tag and are never
			// stored in the path table, so a later clash cannot rename them.
			try
			{
				NameHashMap nameMap = relationship.getReferenceConstraintOwningTable().ShortenNameMap;
				IDMDatabase dmDB = dmRelationship.ChildRole.ParentTable.Schema.Database;
				String shortenName = setShortenName(dmRelationship, dmDB, relationship, nameMap);
				return shortenName;
			}
			catch (Exception)
			{
				return "";
			}
		}
		
		/// <summary>
		/// Create shortenName for a view dependency
		/// </summary>
		/// <param name="dmViewDependency">
		/// </param>
		/// <returns> the shorten name
		/// </returns>
		public  virtual String createShortenName(IDMViewDependency dmViewDependency, IViewDependency viewDependency)
		{
			// The name is made unique within the client's map, and the length limit is taken from
			// the client view's database.
			try
			{
				NameHashMap nameMap = viewDependency.Client.ShortenNameMap;
				IDMDatabase dmDB = dmViewDependency.ClientView.Schema.Database;
				String shortenName = setShortenName(dmViewDependency, dmDB, viewDependency, nameMap);
				return shortenName;
			}
			catch (Exception)
			{
				return "";
			}
		}
		
		/// <summary>
		/// Set ShortenName for an item
		/// </summary>
		/// <param name="dmItem">
		/// </param>
		/// <param name="abstractDataModelElement">
		/// @return
		/// </param>
		private String setShortenName(IDMItem dmItem, IDMDatabase dmDatabase, IAbstractDataModelElement abstractDataModelElement, NameHashMap nameMap)
		{
			// The element's own code name wins; the model item's CodeName tag is used only when
			// that is empty.
			String itemCodeName = "";
			
			if (!abstractDataModelElement.getCodeName().Equals(""))
				itemCodeName = abstractDataModelElement.getCodeName();
			else
				itemCodeName = dmItem.getTagValue(Tags_Fields.CODE_NAME);
			
			// The chosen code name is written back to the element; any failure in setCodeName is
			// ignored and naming goes on.
			try
			{
				abstractDataModelElement.setCodeName(itemCodeName, false);
			}
			catch (Exception)
			{
			}
			
			String shortenName = itemCodeName;
			
			int maxLength = getDefinedDBMaxLength(dmDatabase);
			
			String itemName = dmItem.Name;
			String itemId = dmItem.UniqueId.Identifier;
			
			// Case 1: a non-empty code name that fits the database limit is tried as-is. Case 2
			// (below): a code name that is too long gets a generated name. Case 3: with no code
			// name, the model name is tried in the same way.
			if (shortenName.Length > 0 && isValidNameLength(shortenName, dmDatabase))
			{
				// A refused add means the key is already taken; if the map already holds this
				// item's name under it, the name is kept unchanged.
				if (!nameMap.add(shortenName, itemName))
				{
					if (!nameMap.isKeyContainsName(shortenName, itemName))
					{
						// A clash where the code name equals the item's own name, ignoring case,
						// goes to the current item; the earlier holder is moved to a generated
						// name instead.
						if (shortenName.ToUpper().Equals(itemName.ToUpper()))
						{
							String shortenNameWithPath = getShortenNameWithFullPath(dmItem, shortenName);
							// The path is built from the current item but matches the earlier
							// holder's key, since both share a container. If no pair was recorded
							// there, dmPair is null, the next line throws and the caller returns
							// "".
							DataModelItemPair dmPair = (DataModelItemPair) dmPairHashTable[shortenNameWithPath];
							String existItemId = dmPair.DMItem.UniqueId.Identifier;
							// Ids are compared ignoring case, so the earlier holder is renamed
							// only when it really is another item.
							if (!existItemId.ToUpper().Equals(itemId.ToUpper()))
							{
								IAbstractDataModelElement abstractDataModelElementTemp = dmPair.AbstractDMElement;
								IDMItem dmItemTemp = dmPair.DMItem;
								String shortNameTemp = abstractDataModelElementTemp.ShortenName;
								String newShortName = generateUniqueShortName(shortNameTemp, maxLength, nameMap);
								abstractDataModelElementTemp.ShortenName = newShortName;
								nameMap.add(newShortName, abstractDataModelElementTemp.getName());
								SupportClass.HashtableRemove(dmPairHashTable, shortenNameWithPath);
								shortenNameWithPath = getShortenNameWithFullPath(dmItemTemp, newShortName);
								SupportClass.PutElement(dmPairHashTable, shortenNameWithPath, new DataModelItemPair(this, dmItemTemp, abstractDataModelElementTemp));
								// After the earlier holder moves, the key is freed and given to
								// the current item's name.
								nameMap.remove(shortenName);
								nameMap.add(shortenName, itemName);
							}
						}
						else
						{
							// A code name that differs from the item name and is already taken
							// gets a generated variant, e.g. "ORD_TOTAL" becoming "ORDTOTAL" after
							// punctuation is stripped.
							shortenName = generateUniqueShortName(shortenName, maxLength, nameMap);
							nameMap.add(shortenName, itemName);
						}
					}
				}
			}
			else if (!itemCodeName.Equals(""))
			{
				// An over-long code name is shortened by generateUniqueShortName using the limit
				// of the target database.
				shortenName = generateUniqueShortName(shortenName, maxLength, nameMap);
				nameMap.add(shortenName, itemName);
			}
			else
			{
				// With no code name the model name becomes the candidate, with the same clash
				// rules as case 1 minus the equality check, which would always hold here.
				shortenName = itemName;
				if (shortenName.Length > 0 && isValidNameLength(shortenName, dmDatabase))
				{
					if (!nameMap.add(shortenName, itemName))
					{
						if (!nameMap.isKeyContainsName(shortenName, itemName))
						{
							String shortenNameWithPath = getShortenNameWithFullPath(dmItem, shortenName);


							DataModelItemPair dmPair = (DataModelItemPair) dmPairHashTable[shortenNameWithPath];
							String codeName = dmPair.DMItem.getTagValue(Tags_Fields.CODE_NAME);
							String existItemId = dmPair.DMItem.UniqueId.Identifier;
							if (!existItemId.ToUpper().Equals(itemId.ToUpper()))
							{
								IAbstractDataModelElement abstractDataModelElementTemp = dmPair.AbstractDMElement;
								IDMItem dmItemTemp = dmPair.DMItem;
								String shortNameTemp = abstractDataModelElementTemp.ShortenName;
								String newShortName = generateUniqueShortName(shortNameTemp, maxLength, nameMap);
								abstractDataModelElementTemp.ShortenName = newShortName;
								nameMap.add(newShortName, abstractDataModelElementTemp.getName());
								SupportClass.HashtableRemove(dmPairHashTable, shortenNameWithPath);
								shortenNameWithPath = getShortenNameWithFullPath(dmItemTemp, newShortName);
								SupportClass.PutElement(dmPairHashTable, shortenNameWithPath, new DataModelItemPair(this, dmItemTemp, abstractDataModelElementTemp));
								nameMap.remove(shortenName);
								nameMap.add(shortenName, itemName);
							}
						}
					}
				}
				else
				{
					// An empty or over-long model name goes to the generator; an empty one comes
					// back as "" and is added to the map as it is.
					shortenName = generateUniqueShortName(shortenName, maxLength, nameMap);
					nameMap.add(shortenName, itemName);
				}
			}
			
			// The element's ShortenName is set only here, so any exception above leaves it as it
			// was.
			abstractDataModelElement.ShortenName = shortenName;
			
			return shortenName;
		}
		
		/// <summary>
		/// Set ShortenName for an item
		/// </summary>
		/// <param name="dmItem">
		/// </param>
		/// <param name="abstractDataModelElement">
		/// @return
		/// </param>
		private String setShortenNameFortable(IDMTable dmItem, IDMDatabase dmDatabase, IAbstractDataModelElement abstractDataModelElement, NameHashMap nameMap, NameHashMap codeMap)
		{
			// Unlike setShortenName, tables take their code name only from the CodeName tag and
			// ignore the element's existing code name.
			String itemCodeName = dmItem.getTagValue(Tags_Fields.CODE_NAME);
			try
			{
				abstractDataModelElement.setCodeName(itemCodeName, false);
			}
			catch (Exception)
			{
			}
			String shortenName = itemCodeName;
			int maxLength = getDefinedDBMaxLength(dmDatabase);
			String itemName = dmItem.Name;
			String itemId = dmItem.UniqueId.Identifier;
			if (shortenName.Length > 0 && isValidNameLength(shortenName, dmDatabase))
			{
				if (!nameMap.add(shortenName, itemName))
				{
					if (!nameMap.isKeyContainsName(shortenName, itemName))
					{
						if (shortenName.ToUpper().Equals(itemName.ToUpper()))
						{
							String shortenNameWithPath = getShortenNameWithFullPath(dmItem, shortenName);
							DataModelItemPair dmPair = (DataModelItemPair) dmPairHashTable[shortenNameWithPath];
							String existItemId = dmPair.DMItem.UniqueId.Identifier;
							if (!existItemId.ToUpper().Equals(itemId.ToUpper()))
							{
								IAbstractDataModelElement abstractDataModelElementTemp = dmPair.AbstractDMElement;
								IDMItem dmItemTemp = dmPair.DMItem;
								String shortNameTemp = abstractDataModelElementTemp.ShortenName;
								// The earlier holder's code-name entry is removed first, so its
								// own code name does not block the candidates tested by
								// generateUniqueShortNameFortable.
								codeMap.remove(existItemId);
								String newShortName = generateUniqueShortNameFortable(shortNameTemp, maxLength, nameMap, codeMap);
								abstractDataModelElementTemp.ShortenName = newShortName;
								nameMap.add(newShortName, abstractDataModelElementTemp.getName());
								codeMap.add(itemId, newShortName);
								
								SupportClass.HashtableRemove(dmPairHashTable, shortenNameWithPath);
								shortenNameWithPath = getShortenNameWithFullPath(dmItemTemp, newShortName);
								SupportClass.PutElement(dmPairHashTable, shortenNameWithPath, new DataModelItemPair(this, dmItemTemp, abstractDataModelElementTemp));
								nameMap.remove(shortenName);
								nameMap.add(shortenName, itemName);
							}
						}
						else
						{
							// The item's own id is removed before generating, so its seeded code
							// name cannot count as a clash against itself; the new name is then
							// stored under the same id.
							codeMap.remove(itemId);
							shortenName = generateUniqueShortNameFortable(shortenName, maxLength, nameMap, codeMap);
							nameMap.add(shortenName, itemName);
							codeMap.add(itemId, shortenName);
						}
					}
				}
			}
			else if (!itemCodeName.Equals(""))
			{
				codeMap.remove(itemId);
				shortenName = generateUniqueShortNameFortable(shortenName, maxLength, nameMap, codeMap);
				nameMap.add(shortenName, itemName);
				codeMap.add(itemId, shortenName);
			}
			else
			{
				shortenName = itemName;
				if (shortenName.Length > 0 && isValidNameLength(shortenName, dmDatabase))
				{
					if (!nameMap.add(shortenName, itemName))
					{
						if (!nameMap.isKeyContainsName(shortenName, itemName))
						{
							String shortenNameWithPath = getShortenNameWithFullPath(dmItem, shortenName);


							DataModelItemPair dmPair = (DataModelItemPair) dmPairHashTable[shortenNameWithPath];
							String codeName = dmPair.DMItem.getTagValue(Tags_Fields.CODE_NAME);
							String existItemId = dmPair.DMItem.UniqueId.Identifier;
							if (!existItemId.ToUpper().Equals(itemId.ToUpper()))
							{
								IAbstractDataModelElement abstractDataModelElementTemp = dmPair.AbstractDMElement;
								IDMItem dmItemTemp = dmPair.DMItem;
								String shortNameTemp = abstractDataModelElementTemp.ShortenName;
								codeMap.remove(existItemId);
								String newShortName = generateUniqueShortNameFortable(shortNameTemp, maxLength, nameMap, codeMap);
								abstractDataModelElementTemp.ShortenName = newShortName;
								nameMap.add(newShortName, abstractDataModelElementTemp.getName());
								codeMap.add(itemId, newShortName);
								
								SupportClass.HashtableRemove(dmPairHashTable, shortenNameWithPath);
								shortenNameWithPath = getShortenNameWithFullPath(dmItemTemp, newShortName);
								SupportClass.PutElement(dmPairHashTable, shortenNameWithPath, new DataModelItemPair(this, dmItemTemp, abstractDataModelElementTemp));
								nameMap.remove(shortenName);
								nameMap.add(shortenName, itemName);
							}
						}
					}
				}
				else
				{
					codeMap.remove(itemId);
					shortenName = generateUniqueShortNameFortable(shortenName, maxLength, nameMap, codeMap);
					nameMap.add(shortenName, itemName);
					codeMap.add(itemId, shortenName);
				}
			}
			
			abstractDataModelElement.ShortenName = shortenName;
			
			return shortenName;
		}
		
		/// <summary>
		/// A name is valid when it is non-empty and no longer than the limit for the database's
		/// target; with a null database the limit is 128.
		/// </summary>
		private bool isValidNameLength(String name, IDMDatabase dmDatabase)
		{
			if (name.Length == 0)
				return false;
			else if (name.Length > 0 && name.Length > getDefinedDBMaxLength(dmDatabase))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Maps the exact target database strings to the registry limits; any unlisted version,
		/// such as a newer Oracle release, gets 128.
		/// </summary>
		private int getDefinedDBMaxLength(IDMDatabase database)
		{
			if (database == null)
				return MAX_NAME_LENGTH;
			
			String targetDatabase = database.getTargetDatabase();
			if (targetDatabase.Equals("Oracle 8i") || targetDatabase.Equals("Oracle 8") || targetDatabase.Equals("Oracle 9i") || targetDatabase.Equals("Oracle 7.3"))
				return dbOracleMaxLength;
			else if (targetDatabase.Equals("SQL Server 2000") || targetDatabase.Equals("SQL Server 7.0") || targetDatabase.Equals("SQL Server 6.5"))
				return dbSqlMaxLength;
			else if (targetDatabase.Equals("DB2 OS390 V5") || targetDatabase.Equals("DB2 OS390 V6") || targetDatabase.Equals("DB2 UDB 5.2") || targetDatabase.Equals("DB2 UDB 6.1") || targetDatabase.Equals("DB2 UDB 7.0"))
				return dbDB2MaxLength;
			else if (targetDatabase.Equals("Sybase Adaptive Server 12.x"))
				return dbAdaptiveMaxLength;
			else if (targetDatabase.Equals("ANSI SQL"))
				return dbAnsiMaxLength;
			
			return MAX_NAME_LENGTH;
		}

		/// <summary>
		/// Builds the key used in dmPairHashTable, for example "Sales::Customer::CUST_ID" for
		/// column CUST_ID of table Customer in schema Sales, so equal short names in different
		/// containers do not collide.
		/// </summary>
		private String getShortenNameWithFullPath(IDMItem dmItem, String shortenName)
		{
			// An empty short name is replaced by the item's model name, so the key is never just a
			// bare container prefix.
			if (shortenName.Equals(""))
				shortenName = dmItem.Name;
			
			if (dmItem is IDMPackage)
				return shortenName;
			else if (dmItem is IDMDatabase)
				return COMPONENT_VIEW + "::" + shortenName;
			else if (dmItem is IDMTableSpace)
			{
				IDMTableSpace dmTablespace = (IDMTableSpace) dmItem;
				String database = dmTablespace.Database.Name;
				return COMPONENT_VIEW + "::" + database + "::" + shortenName;
			}
			else if (dmItem is IDMTable)
			{
				IDMTable dmTable = (IDMTable) dmItem;
				return dmTable.Schema.Name + "::" + shortenName;
			}
			else if (dmItem is IDMView)
			{
				IDMView dmView = (IDMView) dmItem;
				return dmView.Schema.Name + "::" + shortenName;
			}
			else if (dmItem is IDMColumn)
			{
				// A column without a table is assumed to belong to a view; if View is also null,
				// reading its Schema throws.
				IDMColumn dmColumn = (IDMColumn) dmItem;
				if (dmColumn.Table != null)
				{
					String schemaName = dmColumn.Table.Schema.Name;
					String tableName = dmColumn.Table.Name;
					return schemaName + "::" + tableName + "::" + shortenName;
				}
				else
				{
					String schemaName = dmColumn.View.Schema.Name;
					String viewName = dmColumn.View.Name;
					return schemaName + "::" + viewName + "::" + shortenName;
				}
			}
			else if (dmItem is IDMTrigger)
			{
				IDMTrigger dmTrigger = (IDMTrigger) dmItem;
				if (dmTrigger.Table != null)
				{
					String schemaName = dmTrigger.Table.Schema.Name;
					String tableName = dmTrigger.Table.Name;
					return schemaName + "::" + tableName + "::" + shortenName;
				}
				else
				{
					String schemaName = dmTrigger.View.Schema.Name;
					String viewName = dmTrigger.View.Name;
					return schemaName + "::" + viewName + "::" + shortenName;
				}
			}
			else if (dmItem is IDMStoredProcedurePackage)
			{
				IDMStoredProcedurePackage dmStoredPackage = (IDMStoredProcedurePackage) dmItem;
				return dmStoredPackage.Schema.Name + "::" + shortenName;
			}
			else if (dmItem is IDMStoredProcedure)
			{
				IDMStoredProcedure dmStoredProcedure = (IDMStoredProcedure) dmItem;
				String schemaName = dmStoredProcedure.StoredProcedurePackage.Schema.Name;
				String packageName = dmStoredProcedure.StoredProcedurePackage.Name;
				return schemaName + "::" + packageName + "::" + shortenName;
			}
			else if (dmItem is IDMIndex)
			{
				IDMIndex dmIndex = (IDMIndex) dmItem;
				String schemaName = dmIndex.Table.Schema.Name;
				String tableName = dmIndex.Table.Name;
				return schemaName + "::" + tableName + "::" + shortenName;
			}
			else if (dmItem is IDMConstraint)
			{
				IDMConstraint dmConstraint = (IDMConstraint) dmItem;
				String schemaName = dmConstraint.Table.Schema.Name;
				String tableName = dmConstraint.Table.Name;
				return schemaName + "::" + tableName + "::" + shortenName;
			}
			else
				return shortenName;
		}
		
		/// <summary>
		/// Generate a unique short name to avoid conflict
		/// </summary>
		/// <param name="name">
		/// </param>
		/// <param name="maxLength">
		/// </param>
		/// <param name="shortenNames">
		/// @return
		/// </param>
		public virtual String generateUniqueShortName(String name, int maxLength, NameHashMap shortenNames)
		{
			// Tries, in order: punctuation stripped, then vowels stripped, then a truncation to
			// maxLength, and finally numeric suffixes over the end of that truncation. Example
			// with maxLength 10 and "Customer_Address_Line": "CustomerAddressLine" (19 chars) is
			// too long, "CstmrddrssLn" (12) is too long, so "Customer_A" is tried and, if taken,
			// becomes "Customer_1", "Customer_2", and so on.
			ShortNameEngine.uniqueCounter = 0;
			String str1 = name;

			// An empty name is returned unchanged, without touching the map.
			if (str1 == "")
				return str1;

			// Each candidate must fit maxLength and must not already be a key of the map.
			str1 = filterPunctuations(name);
			if ((str1.Length <= maxLength) && !shortenNames.containsKey(str1))
				return str1;

			str1 = filterVowels(str1);
			if ((str1.Length <= maxLength) && !shortenNames.containsKey(str1))
				return str1;

			// Truncation starts again from the original name, so stripped punctuation and vowels
			// come back. When the name already fits, str1 stays the vowel-stripped text that was
			// just rejected.
			if (name.Length > maxLength)
				str1 = name.Substring(0, maxLength);
			if (!shortenNames.containsKey(str1))
				return str1;

			// Each pass writes the counter over the last characters of the previous candidate: at
			// 10, "Customer_9" becomes "Customer10". Substring throws if the counter has more
			// digits than the candidate has characters.
			do
			{
				ShortNameEngine.uniqueCounter++;
				String str2 = ShortNameEngine.uniqueCounter.ToString();
				str1 = str1.Substring(0, str1.Length - str2.Length) + str2;
			}
			while (shortenNames.containsKey(str1));

			return str1;
		}
		
		/// <summary>
		/// Generate a unique short name to avoid conflict
		/// </summary>
		/// <param name="name">
		/// </param>
		/// <param name="maxLength">
		/// </param>
		/// <param name="shortenNames">
		/// </param>
		/// <param name="codeNames">
		/// @return
		/// </param>
		public virtual String generateUniqueShortNameFortable(String name, int maxLength, NameHashMap shortenNames, NameHashMap codeNames)
		{
			// Same steps as generateUniqueShortName, except every candidate must also be absent
			// from the code-name map, and an empty name is not returned early.
			ShortNameEngine.uniqueCounter = 0;
			String str1 = name;

			str1 = filterPunctuations(name);
			// codeNames.contains is checked in addition to shortenNames.containsKey, so a name
			// seeded as some table's code name is not handed to another table.
			if ((str1.Length <= maxLength) && !shortenNames.containsKey(str1) && !codeNames.contains(str1))
				return str1;

			str1 = filterVowels(str1);
			if ((str1.Length <= maxLength) && !shortenNames.containsKey(str1) && !codeNames.contains(str1))
				return str1;

			if (name.Length > maxLength)
				str1 = name.Substring(0, maxLength);
			if (!shortenNames.containsKey(str1) && !codeNames.contains(str1))
				return str1;

			do
			{
				ShortNameEngine.uniqueCounter++;
				String str2 = "" + ShortNameEngine.uniqueCounter;
				str1 = str1.Substring(0, str1.Length - str2.Length) + str2;
			}
			while (shortenNames.containsKey(str1) || codeNames.contains(str1));

			return str1;
		}
		
		/// <summary>
		/// Drops spaces and the characters _ . + - ? $ @; all other characters, including non-ASCII
		/// letters, are kept in order.
		/// </summary>
		private String filterPunctuations(String str)
		{
			StringBuilder str1 = new StringBuilder("");
			char[] arrayOfChar = str.ToCharArray();
			for (int i = 0; i < arrayOfChar.Length; i++)
				if ((arrayOfChar[i] != ' ') && (arrayOfChar[i] != '_') && (arrayOfChar[i] != '.') && (arrayOfChar[i] != '+') && (arrayOfChar[i] != '-') && (arrayOfChar[i] != '?') && (arrayOfChar[i] != '$') && (arrayOfChar[i] != '@'))
					str1.Append(arrayOfChar[i]);
			
			return str1.ToString();
		}

		/// <summary>
		/// Drops only ASCII a, e, i, o and u in either case; "y" and accented vowels are kept.
		/// </summary>
		private String filterVowels(String str)
		{
			StringBuilder str1 = new StringBuilder("");
			char[] arrayOfChar = str.ToCharArray();
			for (int i = 0; i < arrayOfChar.Length; i++)
				if ((arrayOfChar[i] != 'a') && (arrayOfChar[i] != 'A') && (arrayOfChar[i] != 'e') && (arrayOfChar[i] != 'E') && (arrayOfChar[i] != 'i') && (arrayOfChar[i] != 'I') && (arrayOfChar[i] != 'o') && (arrayOfChar[i] != 'O') && (arrayOfChar[i] != 'u') && (arrayOfChar[i] != 'U'))
					str1.Append(arrayOfChar[i]);

			return str1.ToString();
		}
		
		/// <summary>
		/// Runs once, before first use of the class, and reads each database's limit from the
		/// registry; any value that cannot be read becomes 128.
		/// </summary>
		static ShortNameEngine()
		{
			ShortNameEngine.dbOracleMaxLength = loadMaxLength(Databases_Fields.ORACEL);
			ShortNameEngine.dbDB2MaxLength = loadMaxLength(Databases_Fields.DB2);
			ShortNameEngine.dbSqlMaxLength = loadMaxLength(Databases_Fields.SQLSERVER);
			ShortNameEngine.dbAdaptiveMaxLength = loadMaxLength(Databases_Fields.ADAPTIVE);
			ShortNameEngine.dbAnsiMaxLength = loadMaxLength(Databases_Fields.ANSI);
			
		}
	}
}
