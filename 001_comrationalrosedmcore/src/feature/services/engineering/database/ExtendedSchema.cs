/*
 * Defines an abstract schema layer for a DBMS that hands most catalog questions (tables, columns,
 * keys, indexes) straight to a wrapped BaseSchema and adds its own foreign-key relationship model
 * on top. theBaseSchema must be assigned through the BaseSchema setter before any delegating
 * member is used. preProcessing reads the provider's foreign-key schema rowset once, groups rows
 * into Relationship objects keyed by a generated name, and then drops incomplete ones. The
 * relationship queries only enumerate that table, so they return empty results until preProcessing
 * has filled it. Subclasses supply populateSchema and the database and provider descriptions.
 */
using System;
using System.Collections;
using System.Text;
using ADODB;
using IDataType = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType;
using IDMBaseSchema = com.rational.rose.dm.core.feature.services.engineering.database.util.IDMBaseSchema;
using IDMExtendedSchema = com.rational.rose.dm.core.feature.services.engineering.database.util.IDMExtendedSchema;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	// This class must be extended and its abstract methods implemented by
	// the sub class. This is the schema abstraction for all DBMSs
	public abstract class ExtendedSchema:IDMExtendedSchema, IDMBaseSchema, IDataType
	{
		/// <summary>
		/// Codes shared by findRule and fromRuleFindString, which translate between provider rule
		/// text and these numbers; unknown text falls back to RULE_NO_ACTION.
		/// </summary>
		private const int RULE_CASCADE = 0;
		private const int RULE_SET_NULL = 1;
		private const int RULE_SET_DEFAULT = 2;
		private const int RULE_NO_ACTION = 3;
		private const int RULE_RESTRICT = 4;

		virtual public IDMBaseSchema BaseSchema
		{
			set
			{
				// The cast requires the concrete BaseSchema; any other IDMBaseSchema
				// implementation throws InvalidCastException here. Until this is set,
				// theBaseSchema is null and every delegating member fails.
				theBaseSchema = (BaseSchema) value;
			}
			
		}
		virtual public string[] TableNames
		{
			get
			{
				return theBaseSchema.TableNames;
			}
			
		}
		virtual public string[] TableSchemas
		{
			get
			{
				return theBaseSchema.TableSchemas;
			}
			
		}
		virtual public string[] TableDescriptions
		{
			get
			{
				return theBaseSchema.TableDescriptions;
			}
			
		}
		virtual public Recordset[] SchemaResultSet
		{
			get
			{
				if (theBaseSchema.schemaRecordset != null)
					return theBaseSchema.schemaRecordset;
				else
					return null;
			}
			
		}
		virtual public Recordset[] SchemaColumnsResultSet
		{
			get
			{
				if (theBaseSchema.schemaColumnsRecordset != null)
					return theBaseSchema.schemaColumnsRecordset;
				else
					return null;
			}
			
		}
		/// <summary>
		/// Same result as getTableTypes; both ask the base schema.
		/// </summary>
		virtual public int[] TableTypes
		{
			get
			{
				return theBaseSchema.getTableTypes();
			}
			
		}
		abstract public string ComponentVersion
		{
			get;
			
		}
		abstract public string DatabaseName
		{
			get;
			
		}
		abstract public string DatabaseVersion
		{
			get;
			
		}
		abstract public string ProviderName
		{
			get;
			
		}
		/// <summary>
		/// Set only after preProcessing has built (or found nothing to build in) the relationship
		/// table, so later calls return without re-reading the rowset.
		/// </summary>
		protected internal bool preProcessingDone = false;
		protected internal string catalogName = "";
		protected internal ErrorHandler errH = null;
		protected internal virtual ErrorHandler ErrorHandler
		{
			get
			{
				return errH;
			}
			
			set
			{
				errH = value;
			}
			
		}
		/// <summary>
		/// Returns the live table rather than a copy, so a caller's changes show up in every
		/// relationship query.
		/// </summary>
		protected internal virtual Hashtable RelationShipTable
		{
			get
			{
				return theRelationshipInformation;
			}
			
		}
		/// <summary>
		/// Keys are relationship names (primary table name followed by foreign table name, plus a
		/// numeric suffix when needed) and values are Relationship objects.
		/// </summary>
		protected internal Hashtable theRelationshipInformation;
		public BaseSchema theBaseSchema;


		public ExtendedSchema()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			// Starting with an empty table lets the relationship queries return empty arrays
			// instead of failing when preProcessing has not run.
			theRelationshipInformation = new Hashtable();
		}
		
		// No action is taken for understanding ADO.
		// this method is typically overridden when ODBC/ADO connections require
		// a pattern of information that differs from connection string,
		// userName  and password
		public virtual void  setConnectionParameters(string connectionString, string userName, string password)
		{
		}
		
		abstract public bool populateSchema();
		public virtual int[] getTableTypes()
		{
			return theBaseSchema.getTableTypes();
		}
		public virtual string[] getColumnNames(string tableName)
		{
			return theBaseSchema.getColumnNames(tableName);
		}
		public virtual int[] getColumnTypes(string tableName)
		{
			return theBaseSchema.getColumnTypes(tableName);
		}
		public virtual int[] getColumnAttributes(string tableName)
		{
			return theBaseSchema.getColumnAttributes(tableName);
		}
		public virtual int[] getColumnHasDefault(string tableName)
		{
			return theBaseSchema.getColumnHasDefault(tableName);
		}
		public virtual string[] getColumnDefaultValue(string tableName)
		{
			return theBaseSchema.getColumnDefaultValue(tableName);
		}
		public virtual int[] getColumnIsNullable(string tableName)
		{
			return theBaseSchema.getColumnIsNullable(tableName);
		}
		public virtual int getColumnScale(string tableName, string columnName)
		{
			return theBaseSchema.getColumnScale(tableName, columnName);
		}
		public virtual int getColumnPrecision(string tableName, string columnName)
		{
			return theBaseSchema.getColumnPrecision(tableName, columnName);
		}
		public virtual int getColumnMaxCharacterLength(string tableName, string columnName)
		{
			return theBaseSchema.getColumnMaxCharacterLength(tableName, columnName);
		}
		public virtual string[] getPrimaryKeyColumns(string tableName)
		{
			return theBaseSchema.getPrimaryKeyColumns(tableName);
		}
		public virtual Hashtable buildConstraintListForTable(string tableName)
		{
			return theBaseSchema.buildConstraintListForTable(tableName);
		}
		public virtual Hashtable fillIndexConstraintInfo(int dbType, string tableName)
		{
			return theBaseSchema.fillIndexConstraintInfo(dbType, tableName);
		}
		/// <summary>
		/// The base implementation reports no auto-number columns by returning null rather than an
		/// empty array, so callers must check for null.
		/// </summary>
		public virtual string[] getAutoNumberColumns(string tableName)
		{
			return null;
		}
		/// <summary> Method returns the unique columns</summary>
		public virtual string[] getUniqueColumns(string tableName)
		{
			// Scans the provider's index rowset and keeps columns of the named table whose index
			// row has UNIQUE set.
			Recordset indexCnstrRS = theBaseSchema.getSchemaRS((int) SchemaEnum.adSchemaIndexes);
			ArrayList uniqueCols = new ArrayList(10);
			try
			{
				// Rewinds so a rowset already read to the end is scanned again; ADO raises an
				// error here on an empty rowset, which is ignored because the EOF test below then
				// ends the loop at once.
				indexCnstrRS.MoveFirst();
			}
			catch (Exception)
			{
			}
			
			while (!indexCnstrRS.EOF)
			{
				// The table name match is exact and case-sensitive, and UNIQUE must hold a boolean
				// for the cast to succeed.
				if ((indexCnstrRS.Fields["TABLE_NAME"].Value.ToString().Equals(tableName)) && ((bool) indexCnstrRS.Fields["UNIQUE"].Value))
				{
					string nextToken = indexCnstrRS.Fields["COLUMN_NAME"].Value.ToString();
					// A column covered by several unique indexes is listed once, in the order
					// first seen.
					if (!uniqueCols.Contains(nextToken))
						uniqueCols.Add(nextToken);
					
				}
				indexCnstrRS.MoveNext();
			}
			return (string[]) uniqueCols.ToArray(typeof(string));
		}
		
		internal virtual void  cleanupRelationships()
		{
			// This removes entries while enumerating a copy of the table's Values.
			System.Collections.IEnumerator iter = new ArrayList(theRelationshipInformation.Values).GetEnumerator();
			// Drops each relationship lacking a table, lacking key columns, or with unequal column
			// counts; for example one with two primary-key columns but one foreign-key column is
			// removed.
			while (iter.MoveNext())
			{
				Relationship currRel = (Relationship) iter.Current;
				if ((currRel.theForeignTable == null) || (currRel.thePrimaryTable == null) || (currRel.vPrimaryKeys.Count == 0) || (currRel.vForeignKeys.Count == 0) || (currRel.vForeignKeys.Count != currRel.vPrimaryKeys.Count))
					SupportClass.HashtableRemove(theRelationshipInformation, currRel.theRelationshipName);
			}
		}

		internal virtual void printRelationshipInformation()
		{
			System.Collections.IEnumerator iter = theRelationshipInformation.Values.GetEnumerator();
			Console.Out.WriteLine();
			// Each relationship prints as a line of name, primary table, foreign table, update
			// rule and delete rule, then a line of primary-key columns joined by ", " followed by
			// the foreign-key columns, e.g. "ID    ORDER_ID    ".
			Console.Out.WriteLine("Relationship Information");
			while (iter.MoveNext())
			{
				Relationship currRel = (Relationship) iter.Current;
				StringBuilder tempString = new StringBuilder();
				tempString.Append(currRel.theRelationshipName + ":  " + currRel.thePrimaryTable + "   " + currRel.theForeignTable + "   " + fromRuleFindString(currRel.updateRule) + "   " + fromRuleFindString(currRel.deleteRule));
				Console.Out.WriteLine(tempString.ToString());
				
				tempString = new StringBuilder();
				
				for (int i = 0; i < currRel.vPrimaryKeys.Count; i++)
				{
					tempString.Append((string) currRel.vPrimaryKeys[i]);
					if (i < currRel.vPrimaryKeys.Count - 1)
						tempString.Append(", ");
					else
						tempString.Append("    ");
				}
				for (int i = 0; i < currRel.vForeignKeys.Count; i++)
				{
					tempString.Append((string) currRel.vForeignKeys[i]);
					if (i < currRel.vForeignKeys.Count - 1)
						tempString.Append(", ");
					else
						tempString.Append("    ");
				}
				
				Console.Out.WriteLine(tempString.ToString());
			}
		}

		
		public virtual void  preProcessing()
		{
			try
			{
				if (preProcessingDone)
					return ;
				
				// Without a populated base schema this throws; the handler below only prints it,
				// so preProcessingDone stays false and a later call tries again.
				if (theBaseSchema.schemaRecordset == null)
					throw new OpenSchemaException("[preProcessing] theBaseSchema is null");
				
				Recordset foreignKeysRS = null;
				foreignKeysRS = theBaseSchema.getSchemaRS((int) SchemaEnum.adSchemaForeignKeys);
				// When the provider reports no foreign keys, the table is left empty, so the
				// relationship queries that enumerate it return empty results.
				if (((_Recordset) foreignKeysRS).EOF || (((_Recordset) foreignKeysRS).RecordCount == 0))
				{
					theRelationshipInformation = new Hashtable();
					// Marked done here as well, so later calls return at once and the empty table
					// is not rebuilt.
					preProcessingDone = true;
					return ;
				}
				try
				{
					((_Recordset) foreignKeysRS).MoveFirst();
				}
				catch (Exception)
				{
				}
				
				// Go through the Primary and foreign tables
				Hashtable lastKeyFor = new Hashtable();
				// Each row describes one column pair of a foreign key; ORDINAL gives its position
				// within that key.
				while (!((_Recordset) foreignKeysRS).EOF)
				{
					string foreignTable = ((System.Object) foreignKeysRS.Fields["FK_TABLE_NAME"].Value).ToString();
					
					string primaryTable = ((System.Object) foreignKeysRS.Fields["PK_TABLE_NAME"].Value).ToString();
					// Only OpenSchemaException is caught below, so a non-numeric ORDINAL raises a
					// FormatException that reaches the caller.
					int ord = System.Int32.Parse(((System.Object) foreignKeysRS.Fields["ORDINAL"].Value).ToString());
					// The two names are joined with no separator, e.g. ORDERS and ITEMS give
					// "ORDERSITEMS".
					string baseKey = primaryTable + foreignTable;
					string key = baseKey;
					
					// Only the first column of a key (ORDINAL 1) looks for a free key, appending
					// 1, 2, ... until unused, so two foreign keys between the same pair of tables
					// stay apart. Example: a second key from ORDERS to ITEMS becomes
					// "ORDERSITEMS1". Later columns join the entry most recently started for the
					// same pair of tables.
					if (ord == 1)
					{
						int i = 1;
						while (theRelationshipInformation.ContainsKey(key))
							key = baseKey + (i++);
						// Remembers which generated name the newest key for this pair of tables
						// received, so its later columns are added to it.
						lastKeyFor[baseKey] = key;
					}
					else if (lastKeyFor.ContainsKey(baseKey))
						key = (string) lastKeyFor[baseKey];
					
					// Create the relation ship object
					string primaryKeyColumn = ((System.Object) foreignKeysRS.Fields["PK_COLUMN_NAME"].Value).ToString();
					string foreignKeyColumn = ((System.Object) foreignKeysRS.Fields["FK_COLUMN_NAME"].Value).ToString();
					
					// Rules are read for every row but only stored when a new Relationship is
					// created, so the first row seen for a key decides them.
					int updateRule = findRule(((System.Object) foreignKeysRS.Fields["UPDATE_RULE"].Value).ToString());
					int deleteRule = findRule(((System.Object) foreignKeysRS.Fields["DELETE_RULE"].Value).ToString());
					if (theRelationshipInformation.ContainsKey(key))
					{
						// Appending to both lists together keeps primary and foreign columns
						// paired by position.
						Relationship relObj = (Relationship) theRelationshipInformation[key];
						
						relObj.vPrimaryKeys.Add(primaryKeyColumn);
						relObj.vForeignKeys.Add(foreignKeyColumn);
					}
					else
					{
						// A new relationship starts with this row's single column pair.
						Relationship relObj = new Relationship(key, primaryTable, foreignTable, primaryKeyColumn, foreignKeyColumn, updateRule, deleteRule);
						SupportClass.PutElement(theRelationshipInformation, key, relObj);
					}
					((_Recordset) foreignKeysRS).MoveNext();
				}
				
				// Do not complete the Relationship hash table till all relations
				// are there
				cleanupRelationships();
				preProcessingDone = true;
			}
			catch (OpenSchemaException t)
			{
                // The error is written to the console and not rethrown, so the caller gets no
                // failure signal.
                Console.Out.WriteLine(t);
			}
		}
		/// <summary>
		/// Returns the table at the other end of every relationship that involves tableName; a
		/// table joined twice to ORDERS appears twice, and a self-referencing relationship adds the
		/// table once.
		/// </summary>
		public virtual string[] getRelatedTables(string tableName)
		{
			System.Collections.IEnumerator iter = theRelationshipInformation.Values.GetEnumerator();
			ArrayList relatedTables = new ArrayList(10);
			while (iter.MoveNext())
			{
				Relationship currRel = (Relationship) iter.Current;
				if (currRel.thePrimaryTable.Equals(tableName))
					relatedTables.Add(currRel.theForeignTable);
				else if (currRel.theForeignTable.Equals(tableName))
					relatedTables.Add(currRel.thePrimaryTable);
			}
			
			String[] tables = (String[]) relatedTables.ToArray(typeof(string));
			return tables;
		}
		/// <summary>
		/// Lists the primary tables of relationships where tableName is the foreign table, with one
		/// entry per relationship, so duplicates are possible.
		/// </summary>
		public virtual string[] getPrimaryKeyTables(string tableName)
		{
			System.Collections.IEnumerator iter = theRelationshipInformation.Values.GetEnumerator();
			ArrayList relatedTables = new ArrayList(10);
			while (iter.MoveNext())
			{
				Relationship currRel = (Relationship) iter.Current;
				if (currRel.theForeignTable.Equals(tableName))
					relatedTables.Add(currRel.thePrimaryTable);
			}
			
			String[] tables = (String[]) relatedTables.ToArray(typeof(string));
			return tables;
		}
		public virtual string[] getRelationshipNames(string table1, string table2)
		{
			System.Collections.IEnumerator iter = theRelationshipInformation.Values.GetEnumerator();
			ArrayList relatedRelNames = new ArrayList(10);
			while (iter.MoveNext())
			{
				Relationship currRel = (Relationship) iter.Current;
				
				// Direction does not matter: both (ORDERS, ITEMS) and (ITEMS, ORDERS) find the
				// same names.
				if ((currRel.thePrimaryTable.Equals(table1) && currRel.theForeignTable.Equals(table2)) || (currRel.thePrimaryTable.Equals(table2) && currRel.theForeignTable.Equals(table1)))
					relatedRelNames.Add(currRel.theRelationshipName);
			}
			
			return (string[]) relatedRelNames.ToArray(typeof(string));
		}
		public virtual string[] getForeignKeyColumnsForRelationship(string relationshipName)
		{
			// An unknown name yields null from the Hashtable indexer, so the next line throws
			// NullReferenceException; the three lookups below behave the same way.
			Relationship rel = (Relationship) theRelationshipInformation[relationshipName];
			return (string[]) rel.vForeignKeys.ToArray(typeof(string));
		}
		public virtual string[] getPrimaryKeyColumnsForRelationship(string relationshipName)
		{
			Relationship rel = (Relationship) theRelationshipInformation[relationshipName];
			return (string[]) rel.vPrimaryKeys.ToArray(typeof(string));
		}
		public virtual System.String getForeignTableForRelationship(System.String relationshipName)
		{
			Relationship rel = (Relationship) theRelationshipInformation[relationshipName];
			return rel.theForeignTable;
		}
		public virtual System.String getPrimaryTableForRelationship(System.String relationshipName)
		{
			Relationship rel = (Relationship) theRelationshipInformation[relationshipName];
			return rel.thePrimaryTable;
		}
		
		/// <summary>
		/// Both lifecycle calls go straight to the base schema; the relationship table and
		/// preProcessingDone are left as they are.
		/// </summary>
		public virtual void  schemaInit(int databaseType)
		{
			theBaseSchema.schemaInit(databaseType);
		}
		public virtual void  schemaCleanUp()
		{
			theBaseSchema.schemaCleanUp();
		}
		public virtual int findRule(string ruleString)
		{
			// Matching is exact and case-sensitive: "CASCADE" or "C" gives 0, "SET NULL" or "N"
			// gives 1, "SET DEFAULT" gives 2, "R" gives 4, and anything else, including "NO
			// ACTION" or "cascade", gives 3.
			int rule = RULE_NO_ACTION;
			if ((ruleString.Equals("CASCADE")) || (ruleString.Equals("C")))
				rule = RULE_CASCADE;
			else if ((ruleString.Equals("SET NULL")) || (ruleString.Equals("N")))
				rule = RULE_SET_NULL;
			else if (ruleString.Equals("SET DEFAULT"))
				rule = RULE_SET_DEFAULT;
			else if (ruleString.Equals("R"))
				rule = RULE_RESTRICT;
			return rule;
		}
		public virtual System.String fromRuleFindString(int rule)
		{
			// Inverse of findRule for codes 0 to 4; any other number reads "NO ACTION". Short
			// codes come back as full words, e.g. "R" gives 4, which gives "RESTRICT".
			System.String ruleString = "NO ACTION";
			if (rule == RULE_CASCADE)
				ruleString = "CASCADE";
			else if (rule == RULE_SET_NULL)
				ruleString = "SET NULL";
			else if (rule == RULE_SET_DEFAULT)
				ruleString = "SET DEFAULT";
			else if (rule == RULE_RESTRICT)
				ruleString = "RESTRICT";
			return ruleString;
		}
	}
}
