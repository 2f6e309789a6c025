/*
 * Reads database schema metadata out of ADO Recordsets that are filled elsewhere and assigned to
 * the public schemaRecordset and schemaColumnsRecordset fields. It turns their rows into arrays of
 * table, column and key facts, and into hashtables of SSConstraint objects for one table. Each
 * reader rewinds its recordset with MoveFirst and walks it to EOF, so the recordsets act as shared
 * cursors whose position is never trusted between calls. getSchemaRS maps numeric schema codes to
 * recordsets, and dbType, set by the constructor or schemaInit, picks the check-clause source and
 * which extra recordsets schemaCleanUp closes. Constraint building nests walks, so a nested helper
 * must read a different recordset from its caller.
 */
using System;
using Utilities = com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities;
using IDMBaseSchema = com.rational.rose.dm.core.feature.services.engineering.database.util.IDMBaseSchema;
using IDataType = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType;
using System.Collections;
using Field = ADODB.Field;
using Recordset = ADODB.Recordset;
using _Recordset = ADODB._Recordset;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	
	/// <summary>
	/// Schema fields are public or protected internal so that callers or subclasses can fill them
	/// before any getter runs; no getter here opens a connection or fetches rows itself.
	/// </summary>
	public class BaseSchema:IDMBaseSchema, IDataType
	{
		/// <summary>
		/// Type flags for getFillFactorAndIsClustered. Flag 1 matches index rows by name, UNIQUE
		/// flag and column name; flag 2 matches by name and PRIMARY_KEY flag only.
		/// </summary>
		internal const int UNIQUE_FILLFACTOR_CLUSTER = 1;
		internal const int PRIMARY_FILLFACTOR_CLUSTER = 2;
		/// <summary>
		/// Database kind code. getCheckConstraintClause and schemaCleanUp branch on it, and with
		/// the parameterless constructor it stays 0 until schemaInit sets it.
		/// </summary>
		protected internal int dbType;
		/// <summary>
		/// Reads TABLE_NAME from every row of the code-20 recordset and caches the resulting list
		/// in theTableNames.
		/// </summary>
		public virtual System.String[] TableNames
		{
			get
			{
				// When schemaRecordset is null, the list from the last successful read is
				// returned, so an earlier read or an outside assignment of theTableNames must come
				// first.
				if (schemaRecordset != null)
				{
					Recordset tableRecordset = getSchemaRS(20);
					System.Collections.ArrayList tableNames = new System.Collections.ArrayList(10);
					
					// Any error while walking the rows is swallowed; theTableNames is replaced
					// only after the whole walk finishes, so a failed read keeps the previous
					// cache.
					try
					{
						// An exception from MoveFirst is ignored and the EOF test below decides
						// whether any rows are read; every reader in this class uses the same
						// pattern.
						try
						{
							((_Recordset) tableRecordset).MoveFirst();
						}
						catch (System.Exception e)
						{
						}
						while (!((_Recordset) tableRecordset).EOF)
						{
							Field field = ((_Recordset) tableRecordset).Fields[(System.Object) "TABLE_NAME"];
							tableNames.Add(((System.Object) field.Value).ToString());
							((_Recordset) tableRecordset).MoveNext();
						}
						theTableNames = tableNames;
					}
					catch (System.Exception)
					{
					}
				}
				return (System.String[]) (theTableNames.ToArray(typeof(System.String)));
			}
			
		}
		/// <summary>
		/// Same walk as TableNames over the code-20 recordset, but reading DESCRIPTION. Without
		/// schemaRecordset it returns an empty array, nothing is cached, and field errors reach the
		/// caller because there is no outer try.
		/// </summary>
		public virtual System.String[] TableDescriptions
		{
			get
			{
				System.Collections.ArrayList tableDescriptions = new System.Collections.ArrayList(10);
				
				if (schemaRecordset != null)
				{
					Recordset tableRecordset = getSchemaRS(20);
					
					try
					{
						((_Recordset) tableRecordset).MoveFirst();
					}
					catch (System.Exception e)
					{
					}
					while (!((_Recordset) tableRecordset).EOF)
					{
						Field field = ((_Recordset) tableRecordset).Fields[(System.Object) "DESCRIPTION"];
						tableDescriptions.Add(((System.Object) field.Value).ToString());
						((_Recordset) tableRecordset).MoveNext();
					}
				}
				return (System.String[]) (tableDescriptions.ToArray(typeof(System.String)));
			}
			
		}
		/// <summary>
		/// Reads TABLE_SCHEMA. TableNames, TableDescriptions, TableSchemas and getTableTypes walk
		/// the same rows in the same order, so their arrays line up index by index.
		/// </summary>
		public virtual System.String[] TableSchemas
		{
			get
			{
				System.Collections.ArrayList tableSchemas = new System.Collections.ArrayList(10);
				
				if (schemaRecordset != null)
				{
					Recordset tableRecordset = getSchemaRS(20);
					
					try
					{
						((_Recordset) tableRecordset).MoveFirst();
					}
					catch (System.Exception e)
					{
					}
					while (!((_Recordset) tableRecordset).EOF)
					{
						Field field = ((_Recordset) tableRecordset).Fields[(System.Object) "TABLE_SCHEMA"];
						tableSchemas.Add(((System.Object) field.Value).ToString());
						((_Recordset) tableRecordset).MoveNext();
					}
				}
				return (System.String[]) (tableSchemas.ToArray(typeof(System.String)));
			}
			
		}
		/// <summary>
		/// Filled only by the TableNames getter.
		/// </summary>
		public System.Collections.ArrayList theTableNames = null;
		/// <summary>
		/// Needs eight slots, 0 to 7, reached only through getSchemaRS codes; a shorter array would
		/// throw on the codes that map to the higher slots.
		/// </summary>
		public Recordset[] schemaRecordset = null;
		/// <summary>
		/// Searched one recordset at a time by findTableFromSchemaColumnRecordset for a row whose
		/// TABLE_NAME matches the requested table.
		/// </summary>
		public Recordset[] schemaColumnsRecordset = null;
		/// <summary>
		/// Extra recordsets for particular database kinds. schemaCleanUp closes each group only
		/// when dbType is in that group's set of codes, and only sqlConstraintForOra80 and
		/// userForeignKeyTableForOra80 are reachable through getSchemaRS.
		/// </summary>
		protected internal Recordset sqlTriggerTableSSx = null;
		protected internal Recordset sysTypesTableForSQL65 = null;
		protected internal Recordset userTypesTableForSQL65 = null;
		protected internal Recordset ruleTableForSQLAndSybase = null;
		protected internal Recordset userStoredProcedureForSQLAndSybase = null;
		protected internal Recordset userTableGroupFileTable = null;
		protected internal Recordset sqlConstraintForOra80 = null;
		protected internal Recordset sqlColumnsForOra80 = null;
		protected internal Recordset userForeignKeyTableForOra80 = null;
		protected internal Recordset userStoredProcedureNameForOra80 = null;
		protected internal Recordset userWrappedStoredProcedureNameForOra80 = null;
		protected internal Recordset userStoredProcedureForOra80 = null;
		protected internal Recordset userFunctionNameForOra80 = null;
		protected internal Recordset userWrappedFunctionNameForOra80 = null;
		protected internal Recordset userFunctionForOra80 = null;
		protected internal Recordset viewDepTableForOracle = null;
		protected internal Recordset packageTableForOracle = null;
		protected internal Recordset userIndexTableForDB261 = null;
		protected internal Recordset userTableForDB261 = null;
		protected internal Recordset referenceTableForDB261 = null;
		protected internal Recordset dataTypesTableForDB261 = null;
		protected internal Recordset constDependencyTableForDB261 = null;
		protected internal Recordset storedProcedureTableForDB261 = null;
		protected internal Recordset functionTableForDB261 = null;
		protected internal Recordset viewDepTableForDB261 = null;
		protected internal Recordset databaseTableForDB2390V6 = null;
		protected internal Recordset userTableForDB2390V6 = null;
		protected internal Recordset relationshipTableForDB2390V6 = null;
		protected internal Recordset foreignKeyTableForDB2390V6 = null;
		protected internal Recordset sysKeysForDB2390V6 = null;
		protected internal Recordset sysChecksTable = null;
		protected internal Recordset userTriggersTableForDB2390V6 = null;
		protected internal Recordset sysRoutinesTable = null;
		protected internal Recordset sysDistinctDataTypeTable = null;

		/// <summary>
		/// Set through the write-only properties below; existsStoredProcedure and existsFunction
		/// read back only the unwrapped flags.
		/// </summary>
		private bool hasStoredProcedure = false;

		protected internal virtual bool HasStoredProcedure
		{
		    set => hasStoredProcedure = value;
		}

	    private bool hasWrappedStoredProcedure = false;

		protected internal virtual bool HasWrappedStoredProcedure
		{
		    set => hasWrappedStoredProcedure = value;
		}

	    private bool hasFunction = false;

		/// <summary>
		/// Writes hasWrappedFunction, the field declared just below it.
		/// </summary>
		protected internal virtual bool HasWrappedFunction
		{
		    set => hasWrappedFunction = value;
		}

	    private bool hasWrappedFunction = false;

		protected internal virtual bool HasFunction
		{
		    set => hasFunction = value;
		}

	    public BaseSchema(int dbType)
		{
			this.dbType = dbType;
		}
		/// <summary>
		/// Leaves dbType at 0, which getCheckConstraintClause rejects with OpenSchemaException, so
		/// schemaInit must run before constraints are built.
		/// </summary>
		public BaseSchema()
		{
		}
		/// <summary>
		/// Maps each TABLE_TYPE string to a code from 0 to 7 in row order, and returns null when
		/// schemaRecordset is null. The array is sized from RecordCount, so that count must equal
		/// the number of rows the loop walks.
		/// </summary>
		public virtual int[] getTableTypes()
		{
			if (schemaRecordset != null)
			{
				Recordset tableRecordset = getSchemaRS(20);
				int count = ((_Recordset) tableRecordset).RecordCount;
				int[] types = new int[count];
				int i = 0;
				
				try
				{
					((_Recordset) tableRecordset).MoveFirst();
				}
				catch (System.Exception e)
				{
				}
				while (!((_Recordset) tableRecordset).EOF)
				{
					int type = 0;
					Field field = ((_Recordset) tableRecordset).Fields[(System.Object) "TABLE_TYPE"];
					System.String typeName = ((System.Object) field.Value).ToString();
					
					// The comparison is exact and case-sensitive. Any name not listed, for example
					// "table" in lower case, keeps the default 0, the same code as "TABLE".
					if (typeName.Equals("TABLE"))
						type = 0;
					else if (typeName.Equals("VIEW"))
						type = 1;
					else if (typeName.Equals("SYSTEM TABLE"))
						type = 2;
					else if (typeName.Equals("ALIAS"))
						type = 3;
					else if (typeName.Equals("SYNONYM"))
						type = 4;
					else if (typeName.Equals("GLOBAL TEMPORARY"))
						type = 5;
					else if (typeName.Equals("LOCAL TEMPORARY"))
						type = 6;
					else if (typeName.Equals("EXTERNAL TABLE"))
						type = 7;
					types[i] = type;
					i++;
					((_Recordset) tableRecordset).MoveNext();
				}
				return types;
			}
			else
				return null;
		}
		/// <summary>
		/// Finds the column recordset that contains tableName, then reads COLUMN_NAME from every
		/// row of that recordset, not only the rows whose TABLE_NAME matches. The other getColumn
		/// array methods walk the same recordset in the same order, so their arrays align by index.
		/// </summary>
		public virtual System.String[] getColumnNames(System.String tableName)
		{
			Recordset tableColumnsRecordset = findTableFromSchemaColumnRecordset(tableName);
			System.Collections.ArrayList tableColumnNames = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				((_Recordset) tableColumnsRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) tableColumnsRecordset).EOF)
			{
				Field field = ((_Recordset) tableColumnsRecordset).Fields[(System.Object) "COLUMN_NAME"];
				tableColumnNames.Add(((System.Object) field.Value).ToString());
				count++;
				((_Recordset) tableColumnsRecordset).MoveNext();
			}
			return (System.String[]) (tableColumnNames.ToArray(typeof(System.String)));
		}
		public virtual int[] getColumnTypes(System.String tableName)
		{
			Recordset tableColumnsRecordset = findTableFromSchemaColumnRecordset(tableName);
			System.Collections.ArrayList tableColumnTypes = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) tableColumnsRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) tableColumnsRecordset).EOF)
			{
				Field field = ((_Recordset) tableColumnsRecordset).Fields[(System.Object) "DATA_TYPE"];
				// A field whose ActualSize is 0 yields 0 without parsing; any other value must be
				// numeric text, otherwise int.Parse throws to the caller.
				tableColumnTypes.Add(field.ActualSize != 0?int.Parse(((System.Object) field.Value).ToString()):0);
				count++;
				((_Recordset) tableColumnsRecordset).MoveNext();
			}
			return (int[]) (tableColumnTypes.ToArray(typeof(int)));
		}
		/// <summary>
		/// Same walk as getColumnTypes, reading COLUMN_FLAGS with the same rule that an empty field
		/// gives 0.
		/// </summary>
		public virtual int[] getColumnAttributes(System.String tableName)
		{
			Recordset tableColumnsRecordset = findTableFromSchemaColumnRecordset(tableName);
			System.Collections.ArrayList tableColumnAttributes = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) tableColumnsRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) tableColumnsRecordset).EOF)
			{
				Field field = ((_Recordset) tableColumnsRecordset).Fields[(System.Object) "COLUMN_FLAGS"];
				tableColumnAttributes.Add(field.ActualSize != 0?int.Parse(((System.Object) field.Value).ToString()):0);
				count++;
				((_Recordset) tableColumnsRecordset).MoveNext();
			}
			return (int[]) (tableColumnAttributes.ToArray(typeof(int)));
		}
		/// <summary>
		/// COLUMN_HASDEFAULT is unboxed as bool, so the field must hold a boolean; true becomes 1
		/// and false becomes 0.
		/// </summary>
		public virtual int[] getColumnHasDefault(System.String tableName)
		{
			Recordset tableColumnsRecordset = findTableFromSchemaColumnRecordset(tableName);
			System.Collections.ArrayList tableColumnHasDefault = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) tableColumnsRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) tableColumnsRecordset).EOF)
			{
				Field field = ((_Recordset) tableColumnsRecordset).Fields[(System.Object) "COLUMN_HASDEFAULT"];
				if (((bool) (System.Object) field.Value) == true)
					tableColumnHasDefault.Add(1);
				else
					tableColumnHasDefault.Add(0);
				count++;
				((_Recordset) tableColumnsRecordset).MoveNext();
			}
			return (int[]) (tableColumnHasDefault.ToArray(typeof(int)));
		}
		/// <summary>
		/// One COLUMN_DEFAULT string for each row of the table's column recordset.
		/// </summary>
		public virtual System.String[] getColumnDefaultValue(System.String tableName)
		{
			Recordset tableColumnsRecordset = findTableFromSchemaColumnRecordset(tableName);
			System.Collections.ArrayList tableColumnDefault = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) tableColumnsRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) tableColumnsRecordset).EOF)
			{
				Field field = ((_Recordset) tableColumnsRecordset).Fields[(System.Object) "COLUMN_DEFAULT"];
				tableColumnDefault.Add(((System.Object) field.Value).ToString());
				count++;
				((_Recordset) tableColumnsRecordset).MoveNext();
			}
			return (System.String[]) (tableColumnDefault.ToArray(typeof(System.String)));
		}
		/// <summary>
		/// IS_NULLABLE is unboxed and mapped to 1 or 0 in the same way as in getColumnHasDefault.
		/// </summary>
		public virtual int[] getColumnIsNullable(System.String tableName)
		{
			Recordset tableColumnsRecordset = findTableFromSchemaColumnRecordset(tableName);
			System.Collections.ArrayList tableIsNullable = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) tableColumnsRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) tableColumnsRecordset).EOF)
			{
				Field field = ((_Recordset) tableColumnsRecordset).Fields[(System.Object) "IS_NULLABLE"];
				if (((bool) (System.Object) field.Value) == true)
					tableIsNullable.Add(1);
				else
					tableIsNullable.Add(0);
				count++;
				((_Recordset) tableColumnsRecordset).MoveNext();
			}
			return (int[]) (tableIsNullable.ToArray(typeof(int)));
		}
		/// <summary>
		/// Scans the table's column recordset for the first row whose COLUMN_NAME equals
		/// columnName, case-sensitive, and parses its NUMERIC_SCALE. An empty recordset and a
		/// missing column both return 0, so 0 cannot tell "not found" from a real scale of 0.
		/// </summary>
		public virtual int getColumnScale(System.String tableName, System.String columnName)
		{
			Recordset tableColumnRecordset = findTableFromSchemaColumnRecordset(tableName);
			
			try
			{
				((_Recordset) tableColumnRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			if (((_Recordset) tableColumnRecordset).EOF)
				return 0;
			while (!((_Recordset) tableColumnRecordset).EOF)
			{
				System.String name = ((System.Object) ((_Recordset) tableColumnRecordset).Fields[(System.Object) "COLUMN_NAME"].Value).ToString();
				if (name.Equals(columnName))
				{
					int f = int.Parse(((System.Object) ((_Recordset) tableColumnRecordset).Fields[(System.Object) "NUMERIC_SCALE"].Value).ToString());
					return f;
				}
				((_Recordset) tableColumnRecordset).MoveNext();
			}
			return 0;
		}
		/// <summary>
		/// Same lookup as getColumnScale, parsing NUMERIC_PRECISION for the first matching column
		/// and returning 0 when nothing matches.
		/// </summary>
		public virtual int getColumnPrecision(System.String tableName, System.String columnName)
		{
			Recordset tableColumnRecordset = findTableFromSchemaColumnRecordset(tableName);
			
			try
			{
				((_Recordset) tableColumnRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			if (((_Recordset) tableColumnRecordset).EOF)
				return 0;
			while (!((_Recordset) tableColumnRecordset).EOF)
			{
				System.String name = ((System.Object) ((_Recordset) tableColumnRecordset).Fields[(System.Object) "COLUMN_NAME"].Value).ToString();
				if (name.Equals(columnName))
				{
					int f = int.Parse(((System.Object) ((_Recordset) tableColumnRecordset).Fields[(System.Object) "NUMERIC_PRECISION"].Value).ToString());
					return f;
				}
				((_Recordset) tableColumnRecordset).MoveNext();
			}
			return 0;
		}
		/// <summary>
		/// Same lookup reading CHARACTER_MAXIMUM_LENGTH; a matching row holding "50" returns 50,
		/// and that text must be numeric for int.Parse to succeed.
		/// </summary>
		public virtual int getColumnMaxCharacterLength(System.String tableName, System.String columnName)
		{
			Recordset tableColumnRecordset = findTableFromSchemaColumnRecordset(tableName);
			
			try
			{
				((_Recordset) tableColumnRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			if (((_Recordset) tableColumnRecordset).EOF)
				return 0;
			while (!((_Recordset) tableColumnRecordset).EOF)
			{
				System.String name = ((System.Object) ((_Recordset) tableColumnRecordset).Fields[(System.Object) "COLUMN_NAME"].Value).ToString();
				if (name.Equals(columnName))
				{
					int charLength = int.Parse(((System.Object) ((_Recordset) tableColumnRecordset).Fields[(System.Object) "CHARACTER_MAXIMUM_LENGTH"].Value).ToString());
					return charLength;
				}
				((_Recordset) tableColumnRecordset).MoveNext();
			}
			return 0;
		}
		/// <summary>
		/// Walks the whole code-28 recordset and collects COLUMN_NAME for each row whose TABLE_NAME
		/// matches, in recordset order. Unlike getPrimaryKeyConstraint, it does not reorder by
		/// ORDINAL.
		/// </summary>
		public virtual System.String[] getPrimaryKeyColumns(System.String tableName)
		{
			Recordset primaryKeyRecordset = getSchemaRS(28);
			System.Collections.ArrayList pkColumnNames = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) primaryKeyRecordset).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) primaryKeyRecordset).EOF)
			{
				if (((System.Object) ((_Recordset) primaryKeyRecordset).Fields[(System.Object) "TABLE_NAME"].Value).ToString().Equals(tableName))
				{
					Field field = ((_Recordset) primaryKeyRecordset).Fields[(System.Object) "COLUMN_NAME"];
					pkColumnNames.Add(((System.Object) field.Value).ToString());
					count++;
				}
				((_Recordset) primaryKeyRecordset).MoveNext();
			}
			return (System.String[]) (pkColumnNames.ToArray(typeof(System.String)));
		}
		/// <summary>
		/// Walks the code-10 rows for tableName and builds one SSConstraint per constraint name,
		/// with kind 0 for check, 1 for primary key, 2 for foreign key and 3 for unique. Any
		/// exception, including OpenSchemaException from getCheckConstraintClause when dbType is 0,
		/// is printed and null is returned instead of a partial table.
		/// </summary>
		public virtual System.Collections.Hashtable buildConstraintListForTable(System.String tableName)
		{
			Recordset constraintTable = null;
			System.Collections.Hashtable constraintList = new System.Collections.Hashtable();
			System.String checkName = "";
			System.String primaryKeyName = "";
			System.String foreignKeyName = "";
			System.String uniqueName = "";
			try
			{
				// The nested helpers read codes 9999 or 9998, 27, 28 and 12, none of which maps to
				// slot 6, so they do not move this outer cursor.
				constraintTable = getSchemaRS(10);
				checkName = "CHECK";
				primaryKeyName = "PRIMARY KEY";
				foreignKeyName = "FOREIGN KEY";
				uniqueName = "UNIQUE";
				try
				{
					((_Recordset) constraintTable).MoveFirst();
				}
				catch (System.Exception e)
				{
				}
				while (!((_Recordset) constraintTable).EOF)
				{
					if (((System.Object) ((_Recordset) constraintTable).Fields[(System.Object) "TABLE_NAME"].Value).ToString().Equals(tableName))
					{
						bool addToHashTable = false;
						System.String constraintType = ((System.Object) ((_Recordset) constraintTable).Fields[(System.Object) "CONSTRAINT_TYPE"].Value).ToString();
						System.String constraintName = ((System.Object) ((_Recordset) constraintTable).Fields[(System.Object) "CONSTRAINT_NAME"].Value).ToString();
						System.String ckConstraint = "";
						System.String[] constraintColsList = null;
						System.String fkParentTable = null;
						// Constraint types other than the four names are skipped. A check whose
						// clause comes back null is skipped; a check with no matching clause row
						// gets "" and is still added.
						if (constraintType.Equals(checkName))
						{
							ckConstraint = getCheckConstraintClause(constraintName);
							if (ckConstraint == null)
								addToHashTable = false;
							else
								addToHashTable = true;
						}
						else if (constraintType.Equals(foreignKeyName))
						{
							constraintColsList = getForeignKeyConstraint(constraintName);
							fkParentTable = getForeignKeyConstraintParentTable(constraintName);
							addToHashTable = true;
						}
						else if (constraintType.Equals(primaryKeyName))
						{
							constraintColsList = getPrimaryKeyConstraint(constraintName);
							addToHashTable = true;
						}
						else if (constraintType.Equals(uniqueName))
							addToHashTable = true;
						if (addToHashTable)
						{
							if (constraintType.Equals(checkName))
							{
								// Clauses containing "[" go through Utilities.stripOffPairChar.
								// When the result starts with "(", its first and last characters
								// are dropped, so "(x > 0)" becomes "x > 0"; the last character is
								// removed whatever it is.
								if (ckConstraint.IndexOf("[") != - 1)
								{
									Utilities sutil = new Utilities();
									System.String stripped = sutil.stripOffPairChar("[", ckConstraint);
									if (stripped.IndexOf("(") == 0)
									{
										stripped = stripped.Substring(1);
										stripped = stripped.Substring(0, (stripped.Length - 1) - (0));
									}
									SupportClass.PutElement(constraintList, constraintName, new SSConstraint(constraintName, stripped, 0));
								}
								else
									SupportClass.PutElement(constraintList, constraintName, new SSConstraint(constraintName, ckConstraint, 0));
							}
							else if (constraintType.Equals(foreignKeyName))
								SupportClass.PutElement(constraintList, constraintName, new SSConstraint(constraintName, constraintColsList, 2, tableName, fkParentTable));
							else if (constraintType.Equals(primaryKeyName))
							{
								// Parallel arrays are indexed like constraintColsList, and each
								// column is looked up with flag 2. The entry is stored inside the
								// loop, once per column, so a primary key that returns no columns
								// stores nothing.
								int[] fckFillFactors = new int[constraintColsList.Length];
								bool[] isClustered = new bool[constraintColsList.Length];
								for (int cols = 0; cols < constraintColsList.Length; cols++)
								{
									System.Object[] temp = getFillFactorAndIsClustered(PRIMARY_FILLFACTOR_CLUSTER, constraintName, constraintColsList[cols]);
									// Unboxes the two slots filled by getFillFactorAndIsClustered.
									fckFillFactors[cols] = ((System.Int32) temp[0]);
									isClustered[cols] = ((System.Boolean) temp[1]);
									
									SupportClass.PutElement(constraintList, constraintName, new SSConstraint(constraintName, constraintColsList, 1, fckFillFactors, isClustered));
								}
							}
							else if (constraintType.Equals(uniqueName))
							{
								System.String[] constraintCols = getUniqueConstraint(constraintName);
								// Holds two slots per column, alternating fill factor and
								// clustered flag; for columns A and B it becomes fillA,
								// clusteredA, fillB, clusteredB.
								System.Object[] columnCohesion = new System.Object[constraintCols.Length * 2];
								int i = 0;
								int j = 0;
								while (i < constraintCols.Length)
								{
									System.Object[] temp = getFillFactorAndIsClustered(UNIQUE_FILLFACTOR_CLUSTER, constraintName, constraintCols[i]);
									columnCohesion[j] = temp[0];
									j++;
									columnCohesion[j] = temp[1];
									i++;
									j++;
								}
								SupportClass.PutElement(constraintList, constraintName, new SSConstraint(constraintName, constraintCols, 3, columnCohesion));
							}
						}
					}
					((_Recordset) constraintTable).MoveNext();
				}
			}
			catch (System.Exception e)
			{
				System.Console.Error.WriteLine(e.Message);
				constraintList = null;
			}
			
			return constraintList;
		}
		/// <summary>
		/// Chooses a clause recordset and clause column from dbType, then returns the clause text
		/// of the first row whose CONSTRAINT_NAME matches. It returns "" when no row matches and
		/// throws OpenSchemaException for a dbType that no case lists.
		/// </summary>
		protected internal virtual System.String getCheckConstraintClause(System.String ckConstraintName)
		{
			System.String ckClause = "";
			System.String clauseColName = "";
			Recordset ckConstraintTable = null;
			
			switch (dbType)
			{
				
				case 7:  case 14:  
					// Codes 7 and 14 read CHECK_CLAUSE from slot 7, while 9 and 10 read
					// SEARCH_CONDITION from sqlConstraintForOra80. The column name is chosen
					// together with the recordset because the two sources name it differently.
					ckConstraintTable = getSchemaRS(9999);
					clauseColName = "CHECK_CLAUSE";
					break;
				
				case 9:  case 10:  
					ckConstraintTable = getSchemaRS(9998);
					clauseColName = "SEARCH_CONDITION";
					break;
				
				// For types 6 and 8 no recordset is chosen, so no clause is read and null is
				// returned.
				case 6:  
					return null;
				
				case 8:  
					return null;
				
				default:  
					throw new OpenSchemaException("[getCheckConstraintClause] Invalid database type");
				
			}
			
			try
			{
				((_Recordset) ckConstraintTable).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) ckConstraintTable).EOF)
			{
				if (((System.Object) ((_Recordset) ckConstraintTable).Fields[(System.Object) "CONSTRAINT_NAME"].Value).ToString().Equals(ckConstraintName))
				{
					ckClause = ((System.Object) ((_Recordset) ckConstraintTable).Fields[clauseColName].Value).ToString();
					break;
				}
				((_Recordset) ckConstraintTable).MoveNext();
			}
			// Nulls the clause when the constraint name starts with "SYS_C" and the clause
			// contains " IS NOT NULL". For example, name "SYS_C001" with clause "ID IS NOT NULL"
			// returns null, so buildConstraintListForTable leaves that check out.
			if (ckConstraintName.IndexOf("SYS_C") == 0 && ckClause.IndexOf(" IS NOT NULL") != -1)
			{
				ckClause = null;
			}
			return ckClause;
		}
		/// <summary>
		/// Collects FK_COLUMN_NAME and ORDINAL from rows whose FK_NAME matches. It stops at the
		/// first non-matching row after a match, so the rows of one key must be contiguous; rows of
		/// the same key placed later are not read.
		/// </summary>
		protected internal virtual System.String[] getForeignKeyConstraint(System.String cName)
		{
			Recordset fkTable = getSchemaRS(27);
			System.Collections.ArrayList fkColumns = new System.Collections.ArrayList(10);
			System.Collections.ArrayList ordinalList = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) fkTable).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) fkTable).EOF)
			{
				if (((System.Object) ((_Recordset) fkTable).Fields[(System.Object) "FK_NAME"].Value).ToString().Equals(cName))
				{
					fkColumns.Add(((System.Object) ((_Recordset) fkTable).Fields[(System.Object) "FK_COLUMN_NAME"].Value).ToString());
					ordinalList.Add(int.Parse(((System.Object) ((_Recordset) fkTable).Fields[(System.Object) "ORDINAL"].Value).ToString()));
					count++;
				}
				else if (count > 0)
				{
					break;
				}
				((_Recordset) fkTable).MoveNext();
			}
			// Each column is placed at ORDINAL minus 1, so ordinals must run from 1 to count. Rows
			// (B,2) then (A,1) give A,B, and an ordinal outside that range throws
			// IndexOutOfRangeException.
			System.String[] temp = new System.String[count];
			for (int i = 0; i < ordinalList.Count; i++)
			{
				System.Int32 cur = ((System.Int32) ordinalList[i]);
				temp[cur - 1] = ((System.String) fkColumns[i]);
			}
			return temp;
		}
		/// <summary>
		/// Returns PK_TABLE_NAME from the first row whose FK_NAME matches, or null. It rewinds the
		/// same code-27 recordset that getForeignKeyConstraint has just walked.
		/// </summary>
		protected internal virtual System.String getForeignKeyConstraintParentTable(System.String cName)
		{
			System.String ret = null;
			Recordset fkTable = getSchemaRS(27);
			
			try
			{
				((_Recordset) fkTable).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) fkTable).EOF)
			{
				if (((System.Object) ((_Recordset) fkTable).Fields[(System.Object) "FK_NAME"].Value).ToString().Equals(cName))
				{
					ret = ((System.Object) ((_Recordset) fkTable).Fields[(System.Object) "PK_TABLE_NAME"].Value).ToString();
					break;
				}
				((_Recordset) fkTable).MoveNext();
			}
			return ret;
		}
		/// <summary>
		/// Same contiguous-rows and ordinal-placement rules as getForeignKeyConstraint, over code
		/// 28 keyed by PK_NAME and reading COLUMN_NAME.
		/// </summary>
		protected internal virtual System.String[] getPrimaryKeyConstraint(System.String cName)
		{
			Recordset pkTable = getSchemaRS(28);
			System.Collections.ArrayList pkColumns = new System.Collections.ArrayList(10);
			System.Collections.ArrayList ordinalList = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				((_Recordset) pkTable).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) pkTable).EOF)
			{
				if (((System.Object) ((_Recordset) pkTable).Fields[(System.Object) "PK_NAME"].Value).ToString().Equals(cName))
				{
					pkColumns.Add(((System.Object) ((_Recordset) pkTable).Fields[(System.Object) "COLUMN_NAME"].Value).ToString());
					ordinalList.Add(int.Parse(((System.Object) ((_Recordset) pkTable).Fields[(System.Object) "ORDINAL"].Value).ToString()));
					count++;
				}
				else if (count > 0)
				{
					break;
				}
				((_Recordset) pkTable).MoveNext();
			}
			System.String[] temp = new System.String[count];
			for (int i = 0; i < ordinalList.Count; i++)
			{
				int cur = (System.Int32) ordinalList[i];
				temp[cur - 1] = ((System.String) pkColumns[i]);
			}
			return temp;
		}
		/// <summary>
		/// First collects COLUMN_NAME from code-12 rows whose INDEX_NAME matches. If none match, a
		/// second pass collects every row whose UNIQUE flag is true, whatever its index or table,
		/// so the result can mix columns from several indexes.
		/// </summary>
		protected internal virtual System.String[] getUniqueConstraint(System.String cName)
		{
			System.Collections.ArrayList uniqueColNames = new System.Collections.ArrayList(10);
			Recordset uniqueTable = getSchemaRS(12);
			
			try
			{
				((_Recordset) uniqueTable).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			while (!((_Recordset) uniqueTable).EOF)
			{
				if (((System.Object) ((_Recordset) uniqueTable).Fields[(System.Object) "INDEX_NAME"].Value).ToString().Equals(cName))
					uniqueColNames.Add(((System.Object) ((_Recordset) uniqueTable).Fields[(System.Object) "COLUMN_NAME"].Value).ToString());
				((_Recordset) uniqueTable).MoveNext();
			}
			if (uniqueColNames.Count == 0)
			{
				uniqueTable = getSchemaRS(12);
				try
				{
					((_Recordset) uniqueTable).MoveFirst();
				}
				catch (System.Exception e)
				{
				}
				while (!((_Recordset) uniqueTable).EOF)
				{
					if (((System.Boolean) (System.Object) ((_Recordset) uniqueTable).Fields[(System.Object) "UNIQUE"].Value) == true)
						uniqueColNames.Add(((System.Object) ((_Recordset) uniqueTable).Fields[(System.Object) "COLUMN_NAME"].Value).ToString());
					((_Recordset) uniqueTable).MoveNext();
				}
			}
			return (System.String[]) uniqueColNames.ToArray(typeof(System.String));
		}
		/// <summary>
		/// Sets only dbType; the recordset fields must be assigned separately.
		/// </summary>
		public virtual void  schemaInit(int databaseType)
		{
			dbType = databaseType;
		}
		/// <summary>
		/// Maps codes to slots: 17 to 0, 20 to 1, 23 to 2, 28 to 3, 27 to 4, 12 to 5, 10 to 6 and
		/// 9999 to 7, while 9998 and 9995 return separate fields. Unknown codes give null, and
		/// every code, including 9998 and 9995, gives null while schemaRecordset is null.
		/// </summary>
		protected internal virtual Recordset getSchemaRS(int schemaType)
		{
			Recordset tempSchemaRS = null;
			
			if (schemaRecordset == null)
				return tempSchemaRS;
			
			switch (schemaType)
			{
				
				case 20:  
					tempSchemaRS = schemaRecordset[1];
					break;
				
				case 12:  
					tempSchemaRS = schemaRecordset[5];
					break;
				
				case 17:  
					tempSchemaRS = schemaRecordset[0];
					break;
				
				case 10:  
					tempSchemaRS = schemaRecordset[6];
					break;
				
				case 23:  
					tempSchemaRS = schemaRecordset[2];
					break;
				
				case 28:  
					tempSchemaRS = schemaRecordset[3];
					break;
				
				case 27:  
					tempSchemaRS = schemaRecordset[4];
					break;
				
				case 9999:  
					tempSchemaRS = schemaRecordset[7];
					break;
				
				case 9998:  
					tempSchemaRS = sqlConstraintForOra80;
					break;

				case 9995:  
					tempSchemaRS = userForeignKeyTableForOra80;
					break;
				
				default: 
					break;
				
			}
			return tempSchemaRS;
		}
		/// <summary>
		/// Walks each column recordset in turn and returns the first one that has a row whose
		/// TABLE_NAME equals tableName, with its cursor left on that row; callers rewind it. It
		/// throws OpenSchemaException when the array is null.
		/// </summary>
		private Recordset findTableFromSchemaColumnRecordset(System.String tableName)
		{
			Recordset table;
			int i = 0;
			bool found = false;
			
			if (schemaColumnsRecordset == null)
				throw new OpenSchemaException("[getSchemaRS] Invalid SchemaColumnRecordset!");
			
			for (i = 0; i < schemaColumnsRecordset.Length; i++)
			{
				
				table = schemaColumnsRecordset[i];
				try
				{
					((_Recordset) table).MoveFirst();
				}
				catch (System.Exception e)
				{
				}
				while (!((_Recordset) table).EOF)
				{
					System.String tableNameVal = ((System.Object) ((_Recordset) table).Fields[(System.Object) "TABLE_NAME"].Value).ToString();
					if (tableNameVal.Equals(tableName))
					{
						found = true;
						break;
					}
					((_Recordset) table).MoveNext();
				}
				if (found)
				{
					break;
				}
			}
			// After the break, i still indexes the recordset that held the match.
			table = schemaColumnsRecordset[i];
			return table;
		}
		/// <summary>
		/// Closes every slot of schemaRecordset and schemaColumnsRecordset, then the extra
		/// recordsets of the group matching dbType; each array slot must be non-null. The fields
		/// are not cleared, so later reads would use closed recordsets.
		/// </summary>
		public virtual void  schemaCleanUp()
		{
			if (schemaRecordset != null)
			{
				for (int i = 0; i < schemaRecordset.Length; i++)
				{
					((_Recordset) schemaRecordset[i]).Close();
				}
			}
			
			if (schemaColumnsRecordset != null && schemaColumnsRecordset.Length > 0)
			{
				for (int i = 0; i < schemaColumnsRecordset.Length; i++)
				{
					((_Recordset) schemaColumnsRecordset[i]).Close();
				}
			}
			// The groups are 7, 6, 13 and 14; 9, 8 and 10; 1, 2 and 3; and 5 and 4. Any other code
			// closes only the two arrays, and within a group only non-null recordsets are closed.
			if (dbType == 7 || dbType == 6 || dbType == 13 || dbType == 14)
			{
				if ((System.Object) sqlTriggerTableSSx != null)
					((_Recordset) sqlTriggerTableSSx).Close();
				if ((System.Object) sysTypesTableForSQL65 != null)
					((_Recordset) sysTypesTableForSQL65).Close();
				if ((System.Object) userTypesTableForSQL65 != null)
					((_Recordset) userTypesTableForSQL65).Close();
				if ((System.Object) ruleTableForSQLAndSybase != null)
					((_Recordset) ruleTableForSQLAndSybase).Close();
				if ((System.Object) userStoredProcedureForSQLAndSybase != null)
					((_Recordset) userStoredProcedureForSQLAndSybase).Close();
				if ((System.Object) userTableGroupFileTable != null)
					((_Recordset) userTableGroupFileTable).Close();
			}
			else if (dbType == 9 || dbType == 8 || dbType == 10)
			{
				if ((System.Object) sqlColumnsForOra80 != null)
					((_Recordset) sqlColumnsForOra80).Close();
				if ((System.Object) sqlConstraintForOra80 != null)
					((_Recordset) sqlConstraintForOra80).Close();
				if ((System.Object) userForeignKeyTableForOra80 != null)
					((_Recordset) userForeignKeyTableForOra80).Close();
				if ((System.Object) userStoredProcedureNameForOra80 != null)
					((_Recordset) userStoredProcedureNameForOra80).Close();
				if ((System.Object) userStoredProcedureForOra80 != null)
					((_Recordset) userStoredProcedureForOra80).Close();
				if ((System.Object) userFunctionNameForOra80 != null)
					((_Recordset) userFunctionNameForOra80).Close();
				if ((System.Object) userFunctionForOra80 != null)
					((_Recordset) userFunctionForOra80).Close();
				if ((System.Object) viewDepTableForOracle != null)
					((_Recordset) viewDepTableForOracle).Close();
				if ((System.Object) packageTableForOracle != null)
					((_Recordset) packageTableForOracle).Close();
			}
			else if (dbType == 1 || dbType == 2 || dbType == 3)
			{
				if ((System.Object) userIndexTableForDB261 != null)
					((_Recordset) userIndexTableForDB261).Close();
				if ((System.Object) userTableForDB261 != null)
					((_Recordset) userTableForDB261).Close();
				if ((System.Object) referenceTableForDB261 != null)
					((_Recordset) referenceTableForDB261).Close();
				if ((System.Object) dataTypesTableForDB261 != null)
					((_Recordset) dataTypesTableForDB261).Close();
				if ((System.Object) constDependencyTableForDB261 != null)
					((_Recordset) constDependencyTableForDB261).Close();
				if ((System.Object) storedProcedureTableForDB261 != null)
					((_Recordset) storedProcedureTableForDB261).Close();
				if ((System.Object) functionTableForDB261 != null)
					((_Recordset) functionTableForDB261).Close();
				if ((System.Object) viewDepTableForDB261 != null)
					((_Recordset) viewDepTableForDB261).Close();
			}
			else if (dbType == 5 || dbType == 4)
			{
				if ((System.Object) databaseTableForDB2390V6 != null)
					((_Recordset) databaseTableForDB2390V6).Close();
				if ((System.Object) userTableForDB2390V6 != null)
					((_Recordset) userTableForDB2390V6).Close();
				if ((System.Object) relationshipTableForDB2390V6 != null)
					((_Recordset) relationshipTableForDB2390V6).Close();
				if ((System.Object) foreignKeyTableForDB2390V6 != null)
					((_Recordset) foreignKeyTableForDB2390V6).Close();
				if ((System.Object) sysKeysForDB2390V6 != null)
					((_Recordset) sysKeysForDB2390V6).Close();
				if ((System.Object) sysChecksTable != null)
					((_Recordset) sysChecksTable).Close();
				if ((System.Object) userTriggersTableForDB2390V6 != null)
					((_Recordset) userTriggersTableForDB2390V6).Close();
				if ((System.Object) sysRoutinesTable != null)
					((_Recordset) sysRoutinesTable).Close();
				if ((System.Object) sysDistinctDataTypeTable != null)
					((_Recordset) sysDistinctDataTypeTable).Close();
			}
		}
		/// <summary>
		/// Walks code 12 for the first row that matches cName and the type rule, then returns
		/// FILL_FACTOR as an int in slot 0 and CLUSTERED as a bool in slot 1. Flag 2 ignores the
		/// column name, so every primary-key column gets the values from the first primary-key row
		/// of that index.
		/// </summary>
		protected internal virtual System.Object[] getFillFactorAndIsClustered(int type, System.String cName, System.String constraintColumnName)
		{
			bool yes = true;
			Recordset recordSetCluster = getSchemaRS(12);
			
			try
			{
				((_Recordset) recordSetCluster).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			
			int factorVal = 0;
			bool isClusteredVal = false;
			System.Object[] fillFactorAndIsClustered;
			try
			{
				switch (type)
				{
					
					case PRIMARY_FILLFACTOR_CLUSTER:  case UNIQUE_FILLFACTOR_CLUSTER:  
						fillFactorAndIsClustered = new System.Object[2];
						while (!((_Recordset) recordSetCluster).EOF)
						{
							if (((System.Object) ((_Recordset) recordSetCluster).Fields[(System.Object) "INDEX_NAME"].Value).ToString().Equals(cName))
							{
								// Because && binds tighter than ||, the test is either flag 1 with
								// UNIQUE true and a matching column, or flag 2 with PRIMARY_KEY
								// true, both inside the INDEX_NAME check above.
								if ((type == UNIQUE_FILLFACTOR_CLUSTER) && ((System.Boolean) (System.Object) ((_Recordset) recordSetCluster).Fields[(System.Object) "UNIQUE"].Value == yes) && ((System.Object) ((_Recordset) recordSetCluster).Fields[(System.Object) "COLUMN_NAME"].Value).ToString().Equals(constraintColumnName) || ((type == PRIMARY_FILLFACTOR_CLUSTER) && ((System.Boolean) (System.Object) ((_Recordset) recordSetCluster).Fields[(System.Object) "PRIMARY_KEY"].Value == yes)))
								{
									factorVal = int.Parse(((System.Object) ((_Recordset) recordSetCluster).Fields[(System.Object) "FILL_FACTOR"].Value).ToString());
									isClusteredVal = ((System.Boolean) (System.Object) ((_Recordset) recordSetCluster).Fields[(System.Object) "CLUSTERED"].Value) == yes;
									fillFactorAndIsClustered[0] = factorVal;
									fillFactorAndIsClustered[1] = isClusteredVal;
									break;
								}
							}
							((_Recordset) recordSetCluster).MoveNext();
						}
						// If no row matches, both slots of the array stay null.
						break;
					
					default: 
						throw new OpenSchemaException("[getFillFactorAndIsClustered] invalid type flag!");
					
				}
			}
			catch (OpenSchemaException e)
			{
				// An invalid type flag is caught here and the caller gets a two-slot array of
				// nulls; other exceptions, such as a non-boolean field failing to unbox,
				// propagate.
				System.Console.Out.WriteLine(e);
				fillFactorAndIsClustered = new System.Object[2];
			}
			return fillFactorAndIsClustered;
		}
		/// <summary>
		/// The parameter dbType shadows the field. Only codes 7, 6, 12 and 14 build a table; every
		/// other code returns null.
		/// </summary>
		public virtual System.Collections.Hashtable fillIndexConstraintInfo(int dbType, System.String tableName)
		{
			System.Collections.Hashtable indexList = null;
			
			switch (dbType)
			{
				
				case 7:  case 6:  case 12:  case 14:  
					indexList = fillIndexConstraintInfoForSS(tableName);
					break;
				}
			return indexList;
		}
		/// <summary>
		/// Groups code-12 rows for tableName by INDEX_NAME into SSConstraint objects of kind 4,
		/// skipping primary-key rows and indexes named in the constraint recordset. Any exception
		/// during the walk is printed and null is returned.
		/// </summary>
		private System.Collections.Hashtable fillIndexConstraintInfoForSS(System.String tableName)
		{
			System.Collections.Hashtable indexHashList = new System.Collections.Hashtable();
			Recordset indexTable = getSchemaRS(12);
			try
			{
				if (indexTable != null)
				{
					try
					{
						((_Recordset) indexTable).MoveFirst();
					}
					catch (System.Exception e)
					{
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException comEx)
			{
				return indexHashList;
			}
			
			int fillFactorVal = 0;
			bool isClusteredVal = false;
			System.String columnName = "";
			System.String indexName = "";
			bool isUnique = false;
			try
			{
				while (!((_Recordset) indexTable).EOF)
				{
					if (((System.Object) ((_Recordset) indexTable).Fields[(System.Object) "TABLE_NAME"].Value).ToString().Equals(tableName))
					{
						isUnique = ((System.Boolean) (System.Object) ((_Recordset) indexTable).Fields[(System.Object) "UNIQUE"].Value);
						indexName = ((System.Object) ((_Recordset) indexTable).Fields[(System.Object) "INDEX_NAME"].Value).ToString();
						// Each qualifying row triggers a walk of slot 6, which is separate from
						// the slot-5 cursor driving this loop, so the outer position is kept.
						if (!isTheIndexNameExistInConstraintTableInSS(tableName, indexName) && !((System.Boolean) (System.Object) ((_Recordset) indexTable).Fields[(System.Object) "PRIMARY_KEY"].Value))
						{
							fillFactorVal = int.Parse(((System.Object) ((_Recordset) indexTable).Fields[(System.Object) "FILL_FACTOR"].Value).ToString());
							isClusteredVal = ((System.Boolean) (System.Object) ((_Recordset) indexTable).Fields[(System.Object) "CLUSTERED"].Value);
							columnName = ((System.Object) ((_Recordset) indexTable).Fields[(System.Object) "COLUMN_NAME"].Value).ToString();
							// The first row of an index creates the entry with its column; later
							// rows with the same name add an SSColumn carrying that row's fill
							// factor, clustered flag and unique flag. For an index IX on A then B,
							// entry IX holds A and then B.
							if (indexHashList.ContainsKey(indexName))
							{
								SSConstraint ssInfoConstraint = (SSConstraint) indexHashList[indexName];
								
								SSColumn constraintColumnInfo = new SSColumn(columnName, fillFactorVal, isClusteredVal);
								constraintColumnInfo.IsUnique = isUnique;
								ssInfoConstraint.addConstraintColumn(constraintColumnInfo);
							}
							else
								SupportClass.PutElement(indexHashList, indexName, new SSConstraint(indexName, columnName, 4, fillFactorVal, isClusteredVal, isUnique));
						}
					}
					((_Recordset) indexTable).MoveNext();
				}
			}
			catch (System.Exception E)
			{
				System.Console.Out.WriteLine(E.Message);
				indexHashList = null;
			}
			return indexHashList;
		}
		
		// bug fix 27846,28390
		// when a constraint is owned by an index in sql server, it is stored in two different places
		// ,therefore, the constraint is caputed twice . here we try to find it is in the same table and
		// has the same constraint name. then return either it is in the single data structure or not.
		//back to the main function. we only store the constraint info in the index data structure when
		// it is not in the same constraint data structure.
		private bool isTheIndexNameExistInConstraintTableInSS(System.String tableName, System.String indexName)
		{
			Recordset constraintTable = null;
			bool isInConstraintDataStructure = false;
			constraintTable = getSchemaRS(10);
			try
			{
				((_Recordset) constraintTable).MoveFirst();
			}
			catch (System.Exception e)
			{
			}
			// Only OpenSchemaException is caught here. Other errors reach the catch in
			// fillIndexConstraintInfoForSS, which then returns null for the whole table.
			try
			{
				while (!((_Recordset) constraintTable).EOF)
				{
					if (((System.Object) ((_Recordset) constraintTable).Fields[(System.Object) "TABLE_NAME"].Value).ToString().Equals(tableName) && ((System.Object) ((_Recordset) constraintTable).Fields[(System.Object) "CONSTRAINT_NAME"].Value).ToString().Equals(indexName))
					{
						isInConstraintDataStructure = true;
						break;
					}
					((_Recordset) constraintTable).MoveNext();
				}
			}
			catch (OpenSchemaException e)
			{
				System.Console.Out.WriteLine(e);
			}
			return isInConstraintDataStructure;
		}
		/// <summary>
		/// False until HasStoredProcedure sets it; nothing in this class sets it.
		/// </summary>
		protected internal virtual bool existsStoredProcedure()
		{
			return hasStoredProcedure;
		}

		/// <summary>
		/// Reads the flag set through HasFunction, not the one set through HasWrappedFunction.
		/// </summary>
		protected internal virtual bool existsFunction()
		{
			return hasFunction;
		}
	}
}
