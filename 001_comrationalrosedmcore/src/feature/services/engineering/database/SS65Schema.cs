/*
 * Reads a SQL Server 6.5 catalog with plain SQL over one ConnectivityFacade. populateSchema must
 * run first: it opens the connection, switches to the catalog, and caches the owner's table
 * recordset, triggers, system and user types and stored procedures. Later per-table calls turn a
 * table name into an object id through getTableIDForSS65, which reads the parallel name and id
 * arrays, then query by that id. preProcessing collects foreign keys once into
 * theRelationshipInformation, and buildConstraintListForTable looks relationships up by table
 * pair. Cached recordsets are rewound before every pass because they are read many times.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.feature.services.engineering.database.util;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary> SS65Schema extends SS70Schema for SQL Server 6.5 (and, through Sybase12Schema,
	/// Sybase): no OLE DB schema rowsets are read, every table, column, constraint and
	/// relationship comes from the system tables (sysobjects, sysusers, syscolumns, systypes,
	/// sysconstraints, sysreferences, sysindexes, syscomments) of the schema's owner.
	/// </summary>
	public class SS65Schema : SS70Schema
	{
		/// <summary>
		/// populateSchema appends an owner filter with " and u.name=...", so this text has to end
		/// inside its WHERE clause.
		/// </summary>
		protected internal const string SQL_TRIGGER_FROM_SYSOBJECTS = "select * from sysobjects o, sysusers u where o.type='TR' and o.uid=u.uid";
		/// <summary>
		/// The code treats systypes rows with usertype below 100 as system types and rows from 100
		/// up as user-defined types. processSysTypesAndUserDefinedTypes relies on this split.
		/// </summary>
		protected internal const string SQL_SYSTYPES_TABLE = "select name, type, usertype, length, prec, scale from systypes where usertype < 100";
		protected internal const string SQL_USERTYPES_TABLE = "select name, type, usertype, length, prec, scale from systypes where usertype >= 100";
		/// <summary>
		/// A syscomments row matches when its text holds CREATE ... PROC in any one of these three
		/// capitalisations.
		/// </summary>
		protected internal const string SQL_STORED_PROC_FROM_SYSCOMMENTS = "select OBJECT_NAME(id), id, number, text from syscomments where text like '%CREATE%PROC%' OR text like '%Create%proc%' OR text like '%create%Proc%'";
		/// <summary>
		/// The table id goes between this text and SQL65_ORDER_BY_COLID, so columns come back in
		/// colid order.
		/// </summary>
		private const string SQL65_SELECT_FOR_COLUMNS = "SELECT c.name, c.colid, c.usertype, c.length, c.prec, c.scale, c.status, c.cdefault, c.domain FROM syscolumns c WHERE c.id=";
		private const string SQL65_ORDER_BY_COLID = " ORDER BY c.colid";
		/// <summary>
		/// In the status column, the low four bits give the constraint kind that
		/// buildConstraintListForTable tests.
		/// </summary>
		private const string SQL65_SELECT_FOR_CONSTRAINT = "SELECT OBJECT_NAME(constid), constid, id, colid, status FROM sysconstraints WHERE id=";
		/// <summary>
		/// readReferencedTable finds its row by field 1 (the constraint id) and returns field 3
		/// (the referenced table's name).
		/// </summary>
		private const string SQL65_SELECT_FOR_FK_CONSTRAINT = "SELECT OBJECT_NAME(r.constid), r.constid, r.rkeyid, OBJECT_NAME(r.rkeyid) FROM sysreferences r WHERE r.fkeyid=";
		/// <summary>
		/// indid 0 (the table data itself) and 255 (text/image storage) are left out, so only real
		/// indexes come back.
		/// </summary>
		private const string SQL65_SELECT_ON_SYSINDEXES_TABLE = "SELECT name, indid, status, OrigFillFactor FROM sysindexes WHERE indid>0 AND indid<255 AND id=";
		private const string SQL65_TEXT_FROM_SYSCOMMENTS = "SELECT text FROM syscomments WHERE id=";
		/// <summary>
		/// sysreferences holds up to 16 numbered key column pairs, and preProcessing asks for all
		/// of them.
		/// </summary>
		private const int SQL65_REFERENCE_KEYS = 16;

		/// <summary>
		/// Column number used where a constraint names no column.
		/// </summary>
		protected internal const int BIG_COLUMN = 1024;

		/// <summary>
		/// Columns are owner, name and id, in that order. readTableColumn reads them by position.
		/// </summary>
		private ADODB.Recordset ss65TablesRS = null;
		/// <summary>
		/// This array and ss65TableIDs are parallel: position i of one matches position i of the
		/// other. They are only set through setSS65TableNames and setSS65TableIDs.
		/// </summary>
		private string[] ss65TableNames = null;
		private int[] ss65TableIDs = null;
		private ADODB.Recordset sysTypesTable = null;
		private ADODB.Recordset userTypesTable = null;
		/// <summary>
		/// System type names by their type code, and for each user-defined type (by usertype) the
		/// system type name it is based on.
		/// </summary>
		private Hashtable systemTypeNames = new Hashtable();
		private Hashtable userTypeBaseNames = new Hashtable();
		/// <summary>
		/// Type name by usertype code, for both system and user-defined types. Columns are resolved
		/// through it.
		/// </summary>
		private Hashtable userTypeNames = new Hashtable();

		public SS65Schema(string connectStr, string catName, int databaseType, ErrorHandler errHandler) : base(connectStr, catName, databaseType, errHandler)
		{
		}

		/// <summary> User table names of the schema, read from sysobjects.</summary>
		public override string[] TableNames
		{
			// Ordinal 1 is o.name in the table query.
			get { return readTableColumn(1); }
		}

		/// <summary> Owner of each user table, in the order of TableNames.</summary>
		public override string[] TableSchemas
		{
			// Ordinal 0 is u.name, the owner.
			get { return readTableColumn(0); }
		}

		/// <summary> Object id of each user table, in the order of TableNames.</summary>
		public override int[] TableID
		{
			get
			{
				// Ordinal 2 is o.id. It is read back as text and parsed to an int.
				string[] ids = readTableColumn(2);
				int[] tableIDs = new int[ids.Length];
				for (int i = 0; i < ids.Length; i++)
					tableIDs[i] = Int32.Parse(ids[i]);
				return tableIDs;
			}
		}

		/// <summary>
		/// The calls run in a fixed order: tables, triggers, both type tables, type processing
		/// (which needs both type tables), stored procedures, then rules.
		/// </summary>
		public override bool populateSchema()
		{
			bool validConstructor = true;
			// An existing connection is reused, so repeated calls open nothing new.
			if (con == null)
				con = new ConnectivityFacade(ConnectionString, CatalogName, DBType, ErrorHandler);
			// With no usable connection nothing is read and the result is false.
			if (!con.IsInitialized || !con.IsInitializedDataServiceConsumer)
				return false;
			// When switching catalog fails, reading still goes on, but the result becomes false.
			if (con.executeSQL("use \"" + EscapeDoubleQuoted(catalogName) + "\"") == null)
				validConstructor = false;
			// Only user tables of the connection's schema owner are taken, and dtproperties is
			// skipped. When the query fails the whole populate fails.
			if (!setSS65TablesRS((ADODB.Recordset) con.executeSQL("SELECT u.name,o.name,o.id FROM sysobjects o,sysusers u WHERE o.type IN ('U') AND o.uid=u.uid AND u.name='" + EscapeSingleQuoted(con.getSchemaName()) + "' AND o.name <> 'dtproperties'")))
				return false;
			setTriggerTableForSSx((ADODB.Recordset) con.executeSQL(SQL_TRIGGER_FROM_SYSOBJECTS + " and u.name='" + EscapeSingleQuoted(con.getSchemaName()) + "'"));
			setSysTypesTableForSQL65((ADODB.Recordset) con.executeSQL(SQL_SYSTYPES_TABLE));
			setUserTypesTableForSQL65((ADODB.Recordset) con.executeSQL(SQL_USERTYPES_TABLE));
			processSysTypesAndUserDefinedTypes();
			setStoredProcedureTable((ADODB.Recordset) con.executeSQL(SQL_STORED_PROC_FROM_SYSCOMMENTS));
			findRule();
			return validConstructor;
		}

		/// <summary> Keeps the table recordset (owner, name, id), also as the 7.0 table list, so
		/// the lookups by table id work for both.</summary>
		protected internal virtual bool setSS65TablesRS(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			ss65TablesRS = rs;
			// The same recordset also becomes the 7.0 table list, so inherited lookups see the
			// same tables.
			return setSS70TableRS(rs);
		}

		protected internal virtual ADODB.Recordset getSS65TablesRS()
		{
			return ss65TablesRS;
		}

		protected internal virtual bool setSS65TableNames(string[] tableNames)
		{
			if (tableNames == null)
				return false;
			ss65TableNames = tableNames;
			return setSS70TableNames(tableNames);
		}

		protected internal virtual bool setSS65TableIDs(int[] tableIDs)
		{
			if (tableIDs == null)
				return false;
			ss65TableIDs = tableIDs;
			return setSS70TableIDs(tableIDs);
		}

		/// <summary> The object id of a table of the schema; 0 when it is not known.</summary>
		protected internal virtual int getTableIDForSS65(string tableName)
		{
			// Returns 0 for a missing or unknown table. Queries built with it then ask for id=0.
			if (ss65TableNames == null || ss65TableIDs == null)
				return 0;
			int index = Array.IndexOf(ss65TableNames, tableName);
			// Example: names {"A","B"} with ids {101,202} give 202 for "B".
			return index == -1 ? 0 : ss65TableIDs[index];
		}

		protected internal virtual bool setSysTypesTableForSQL65(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			sysTypesTable = rs;
			return true;
		}

		protected internal virtual bool setUserTypesTableForSQL65(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			userTypesTable = rs;
			return true;
		}

		/// <summary> Maps each system type code to its name, and each user-defined type to its
		/// own name and the name of the system type it is based on.</summary>
		protected internal virtual void processSysTypesAndUserDefinedTypes()
		{
			// The maps are cleared first, so a second call does not mix old types with new ones.
			systemTypeNames.Clear();
			userTypeBaseNames.Clear();
			userTypeNames.Clear();
			if (sysTypesTable != null)
			{
				rewind(sysTypesTable);
				while (!sysTypesTable.EOF)
				{
					string type = sysTypesTable.Fields["type"].Value.ToString();
					// When several system rows share a type code, the first one read keeps the
					// name.
					if (!systemTypeNames.ContainsKey(type))
						systemTypeNames[type] = sysTypesTable.Fields["name"].Value.ToString().Trim();
					// Each system type is also stored by usertype, so columns of plain system
					// types resolve their name too.
					userTypeNames[sysTypesTable.Fields["usertype"].Value.ToString()] = sysTypesTable.Fields["name"].Value.ToString().Trim();
					sysTypesTable.MoveNext();
				}
			}
			if (userTypesTable != null)
			{
				rewind(userTypesTable);
				while (!userTypesTable.EOF)
				{
					string userType = userTypesTable.Fields["usertype"].Value.ToString();
					userTypeNames[userType] = userTypesTable.Fields["name"].Value.ToString().Trim();
					// The base name comes through the type code of the system type. It is null if
					// no system row had that code.
					userTypeBaseNames[userType] = systemTypeNames[userTypesTable.Fields["type"].Value.ToString()];
					userTypesTable.MoveNext();
				}
			}
		}

		/// <summary> The column names of a table, in column order.</summary>
		public override string[] getColumnNames(string tableName)
		{
			ArrayList names = new ArrayList(10);
			ADODB.Recordset rs = readColumns(tableName);
			if (rs == null)
				return new string[0];
			while (!rs.EOF)
			{
				names.Add(rs.Fields["name"].Value.ToString().Trim());
				rs.MoveNext();
			}
			rs.Close();
			return (string[]) names.ToArray(typeof(string));
		}

		/// <summary> For each column of a table, in column order: its default value ("" for none),
		/// its data type (a user-defined type gives its base type) and its domain (the user-defined
		/// type, or null).</summary>
		public virtual ArrayList getColumnDefaultValueAndTypeString(string tableName)
		{
			ArrayList defaults = new ArrayList(10);
			ArrayList dataTypes = new ArrayList(10);
			ArrayList domainNames = new ArrayList(10);
			ADODB.Recordset rs = readColumns(tableName);
			if (rs != null)
			{
				while (!rs.EOF)
				{
					string userType = rs.Fields["usertype"].Value.ToString();
					// A null cdefault (ActualSize 0) and an id of 0 both mean no default.
					int defaultID = rs.Fields["cdefault"].ActualSize != 0 ? Int32.Parse(rs.Fields["cdefault"].Value.ToString()) : 0;
					defaults.Add(defaultID == 0 ? "" : readDefaultValue(defaultID));
					// Example: a column of user type ssn (based on varchar) gives type "varchar"
					// and domain "ssn". A column of plain int gives "int" and domain "".
					if (userTypeBaseNames.ContainsKey(userType))
					{
						dataTypes.Add(userTypeBaseNames[userType]);
						domainNames.Add(userTypeNames[userType]);
					}
					else
					{
						dataTypes.Add(userTypeNames.ContainsKey(userType) ? userTypeNames[userType] : "");
						domainNames.Add("");
					}
					rs.MoveNext();
				}
				rs.Close();
			}
			// Callers pick the lists by position: 0 defaults, 1 types, 2 domains. Each list has
			// one entry per column.
			ArrayList allInformation = new ArrayList();
			allInformation.Add((string[]) defaults.ToArray(typeof(string)));
			allInformation.Add((string[]) dataTypes.ToArray(typeof(string)));
			allInformation.Add((string[]) domainNames.ToArray(typeof(string)));
			return allInformation;
		}

		/// <summary> For each column of a table, in column order: scale, precision, maximum
		/// length, nullable (1/0), has a default (1/0) and identity (1/0).</summary>
		public override ArrayList getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(string tableName)
		{
			ArrayList scales = new ArrayList(10);
			ArrayList precisions = new ArrayList(10);
			ArrayList lengths = new ArrayList(10);
			ArrayList nullables = new ArrayList(10);
			ArrayList hasDefaults = new ArrayList(10);
			ArrayList identities = new ArrayList(10);
			ADODB.Recordset rs = readColumns(tableName);
			if (rs != null)
			{
				while (!rs.EOF)
				{
					int status = Int32.Parse(rs.Fields["status"].Value.ToString());
					scales.Add(rs.Fields["scale"].ActualSize != 0 ? Int32.Parse(rs.Fields["scale"].Value.ToString()) : 0);
					precisions.Add(rs.Fields["prec"].ActualSize != 0 ? Int32.Parse(rs.Fields["prec"].Value.ToString()) : 0);
					lengths.Add(Int32.Parse(rs.Fields["length"].Value.ToString()));
					// In the status column, bit 8 marks nullable and bit 128 marks identity.
					// Example: status 136 gives nullable 1 and identity 1.
					nullables.Add((status & 8) == 8 ? 1 : 0);
					// A default counts only when cdefault is non-null and not "0".
					hasDefaults.Add(rs.Fields["cdefault"].ActualSize != 0 && !rs.Fields["cdefault"].Value.ToString().Equals("0") ? 1 : 0);
					identities.Add((status & 128) == 128 ? 1 : 0);
					rs.MoveNext();
				}
				rs.Close();
			}
			ArrayList allInformation = new ArrayList();
			allInformation.Add((int[]) scales.ToArray(typeof(int)));
			allInformation.Add((int[]) precisions.ToArray(typeof(int)));
			allInformation.Add((int[]) lengths.ToArray(typeof(int)));
			allInformation.Add((int[]) nullables.ToArray(typeof(int)));
			allInformation.Add((int[]) hasDefaults.ToArray(typeof(int)));
			allInformation.Add((int[]) identities.ToArray(typeof(int)));
			return allInformation;
		}

		/// <summary> Reads the relationships (foreign keys) of the schema's tables from
		/// sysreferences, once. SQL Server 6.5 knows no referential actions, so both rules are NO
		/// ACTION.</summary>
		/// <summary>SQL Server 6.x and Sybase have no xusertype: the types join on usertype.</summary>
		protected internal override string ColumnsForRules
		{
			// The table id is appended after "c.id= ".
			get { return "SELECT c.name,c.colid,t.name,c.length,c.status,t.usertype,c.cdefault,c.domain,c.prec,c.scale, t.allownulls, c.type FROM syscolumns c,systypes t WHERE t.usertype=c.usertype AND c.id= "; }
		}

		/// <summary>sysreferences' columns: the referenced table, the referencing table, and the
		/// prefixes of their numbered key columns, as SQL Server names them.</summary>
		protected internal virtual string[] ReferenceColumns
		{
			// preProcessing uses these by index: 0 the referenced table, 1 the referencing table,
			// 2 and 3 the key column prefixes.
			get { return new string[]{"rkeyid", "fkeyid", "rkey", "fkey"}; }
		}

		public override void preProcessing()
		{
			// The flag is set at the end, so a second call keeps the relationships from the first
			// one.
			if (preProcessingDone)
				return;
			theRelationshipInformation = new Hashtable();
			if (ss65TableIDs != null)
			{
				for (int t = 0; t < ss65TableIDs.Length; t++)
				{
					string[] c = ReferenceColumns;
					// For k=1 the loop adds COL_NAME(r.rkeyid, r.rkey1) and COL_NAME(r.fkeyid,
					// r.fkey1). Pair k then sits in fields 3+2(k-1) and 4+2(k-1).
					System.Text.StringBuilder sql = new System.Text.StringBuilder("SELECT OBJECT_NAME(r." + c[0] + "), OBJECT_NAME(r." + c[1] + "), r.keycnt");
					for (int k = 1; k <= SQL65_REFERENCE_KEYS; k++)
						sql.Append(", COL_NAME(r." + c[0] + ", r." + c[2]).Append(k).Append("), COL_NAME(r." + c[1] + ", r." + c[3]).Append(k).Append(")");
					sql.Append(" FROM sysreferences r WHERE r." + c[1] + "=").Append(ss65TableIDs[t]);
					ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL(sql.ToString());
					if (rs == null)
						continue;
					rewind(rs);
					while (!rs.EOF)
					{
						string primaryTable = rs.Fields[0].Value.ToString();
						string foreignTable = rs.Fields[1].Value.ToString();
						int keyCount = Int32.Parse(rs.Fields[2].Value.ToString());
						// The key is the two table names joined. Repeats get a counter, so
						// "ORDERSITEMS" is followed by "ORDERSITEMS1".
						string key = primaryTable + foreignTable;
						int i = 1;
						while (theRelationshipInformation.ContainsKey(key))
							key = primaryTable + foreignTable + (i++);
						Relationship relationship = null;
						// Only the first keycnt pairs are read. A keycnt of 0 makes no
						// relationship.
						for (int k = 0; k < keyCount; k++)
						{
							string primaryKeyColumn = rs.Fields[3 + 2 * k].Value.ToString();
							string foreignKeyColumn = rs.Fields[4 + 2 * k].Value.ToString();
							if (relationship == null)
								relationship = new Relationship(key, primaryTable, foreignTable, primaryKeyColumn, foreignKeyColumn, findRule("NO ACTION"), findRule("NO ACTION"));
							else
							{
								relationship.vPrimaryKeys.Add(primaryKeyColumn);
								relationship.vForeignKeys.Add(foreignKeyColumn);
							}
						}
						if (relationship != null)
							SupportClass.PutElement(theRelationshipInformation, key, relationship);
						rs.MoveNext();
					}
					rs.Close();
				}
			}
			cleanupRelationships();
			preProcessingDone = true;
		}

		/// <summary> The check, foreign key, primary key and unique constraints of a table, by
		/// name: the first two from sysconstraints, the keys from the table's indexes.</summary>
		public override Hashtable buildConstraintListForTable(string tableName)
		{
			int tableID = getTableIDForSS65(tableName);
			Hashtable ret = new Hashtable();
			ADODB.Recordset rs = null;
			try
			{
				rs = (ADODB.Recordset) con.executeSQL(SQL65_SELECT_FOR_CONSTRAINT + tableID);
				if (rs != null)
				{
					rewind(rs);
					while (!rs.EOF)
					{
						string constName = rs.Fields[0].Value.ToString().Trim();
						int constID = Int32.Parse(rs.Fields[1].Value.ToString());
						// Example: status 35 gives 35 & 15 = 3, a foreign key.
						int constType = Int32.Parse(rs.Fields[4].Value.ToString()) & 15;
						if (constType == CONSTRAINT_TYPE_CHECK)
						{
							string clause = getCheckConstraintClause(constID);
							// Example: "CONSTRAINT ck CHECK (qty > 0)" yields "qty > 0". A clause
							// without CHECK adds no constraint.
							int start = clause.ToUpper().IndexOf("CHECK");
							if (start != -1)
							{
								clause = clause.Substring(start + 5).Trim();
								if (clause.StartsWith("(") && clause.EndsWith(")"))
									clause = clause.Substring(1, clause.Length - 2);
								ret[constName] = new SSConstraint(constName, clause.Trim(), SSConstraint.CHECK_COLUMN_CONS);
							}
						}
						else if (constType == CONSTRAINT_TYPE_FOREIGN)
						{
							string primaryTable = readReferencedTable(tableID, constID);
							string[] relationshipNames = primaryTable == null ? null : getRelationshipNames(primaryTable, tableName);
							// Only the first relationship between the two tables supplies the
							// foreign key columns.
							if (relationshipNames != null && relationshipNames.Length > 0)
								ret[constName] = new SSConstraint(constName, getForeignKeyColumnsForRelationship(relationshipNames[0]), SSConstraint.FOREIGN_COLUMN_CONS, tableName, primaryTable);
						}
						rs.MoveNext();
					}
					rs.Close();
				}
				rs = (ADODB.Recordset) con.executeSQL(SQL65_SELECT_ON_SYSINDEXES_TABLE + tableID);
				if (rs == null)
					return ret;
				rewind(rs);
				while (!rs.EOF)
				{
					string indexName = rs.Fields["name"].Value.ToString().Trim();
					int status = Int32.Parse(rs.Fields["status"].Value.ToString());
					// Bit 2048 marks a primary key index and bit 4096 a unique constraint. Any
					// other index is skipped.
					if ((status & 2048) == 2048)
					{
						object[] fillAndClustered = getFillFactorAndIsClustered(indexName, tableID);
						ret[indexName] = new SSConstraint(indexName, getUniqueConstraint(indexName, tableName), SSConstraint.PRIMARY_COLUMN_CONS, (int) fillAndClustered[0], (bool) fillAndClustered[1]);
					}
					else if ((status & 4096) == 4096)
					{
						string[] columns = getUniqueConstraint(indexName, tableName);
						// Each column gets two entries, 0 and false.
						object[] ascending = new object[columns.Length * 2];
						for (int i = 0; i < columns.Length; i++)
						{
							ascending[2 * i] = 0;
							ascending[2 * i + 1] = false;
						}
						ret[indexName] = new SSConstraint(indexName, columns, SSConstraint.UNIQUE_COLUMN_CONS, ascending);
					}
					rs.MoveNext();
				}
				rs.Close();
			}
			catch (COMException e)
			{
				Console.Error.WriteLine(e.Message);
				throw e;
			}
			return ret;
		}

		/// <summary> The key columns of an index of a table, in key order.</summary>
		protected internal virtual string[] getUniqueConstraint(string cName, string tableName)
		{
			ArrayList columns = new ArrayList(10);
			int tableID = getTableIDForSS65(tableName);
			ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL("SELECT indid, keycnt FROM sysindexes WHERE id=" + tableID + " AND name='" + EscapeSingleQuoted(cName) + "'");
			if (rs == null)
				return new string[0];
			rewind(rs);
			if (!rs.EOF)
			{
				int indexID = Int32.Parse(rs.Fields["indid"].Value.ToString());
				int keyCount = Int32.Parse(rs.Fields["keycnt"].Value.ToString());
				// The index recordset is closed before the per-key queries run.
				rs.Close();
				for (int k = 1; k <= keyCount; k++)
				{
					// INDEX_COL gives the column at key position k, for k from 1 up to keycnt.
					ADODB.Recordset column = (ADODB.Recordset) con.executeSQL("SELECT INDEX_COL(OBJECT_NAME(" + tableID + "), " + indexID + ", " + k + ")");
					// A failed query stops the loop, returning the columns found so far.
					if (column == null)
						break;
					rewind(column);
					// Empty results are skipped, so the array can be shorter than keycnt.
					if (!column.EOF && column.Fields[0].ActualSize != 0)
						columns.Add(column.Fields[0].Value.ToString().Trim());
					column.Close();
				}
			}
			else
				rs.Close();
			return (string[]) columns.ToArray(typeof(string));
		}

		/// <summary> The fill factor of an index and whether it is the clustered one.</summary>
		protected internal virtual object[] getFillFactorAndIsClustered(string cName, int tableID)
		{
			// These defaults (fill 0, not clustered) are returned when the index is not found.
			object[] retValues = new object[]{0, false};
			ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL(SQL65_SELECT_ON_SYSINDEXES_TABLE + tableID);
			if (rs == null)
				return retValues;
			rewind(rs);
			while (!rs.EOF)
			{
				if (rs.Fields["name"].Value.ToString().Trim().Equals(cName))
				{
					retValues[0] = rs.Fields["OrigFillFactor"].ActualSize != 0 ? Int32.Parse(rs.Fields["OrigFillFactor"].Value.ToString()) : 0;
					// indid 1 is the clustered index.
					retValues[1] = Int32.Parse(rs.Fields["indid"].Value.ToString()) == 1;
					break;
				}
				rs.MoveNext();
			}
			rs.Close();
			return retValues;
		}

		/// <summary> The source text of a check constraint, joined over its syscomments rows.</summary>
		protected internal virtual string getCheckConstraintClause(int constID)
		{
			string clause = "";
			ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL(SQL65_TEXT_FROM_SYSCOMMENTS + constID);
			if (rs == null)
				return clause;
			rewind(rs);
			while (!rs.EOF)
			{
				// Long source text is split over several rows, which are joined in the order read.
				clause += rs.Fields["text"].Value.ToString();
				rs.MoveNext();
			}
			rs.Close();
			return clause;
		}

		/// <summary> True when any of the column names is one of the table's columns.</summary>
		protected internal virtual bool findColumnInTableColumns(string[] keyColumns, string[] tableColumns)
		{
			if (keyColumns == null || tableColumns == null)
				return false;
			// Example: keys {"id"} against columns {"id","name"} give true. Any null array gives
			// false.
			for (int i = 0; i < keyColumns.Length; i++)
				if (Array.IndexOf(tableColumns, keyColumns[i]) != -1)
					return true;
			return false;
		}

		private const int CONSTRAINT_TYPE_FOREIGN = 3;
		private const int CONSTRAINT_TYPE_CHECK = 4;

		private string[] readTableColumn(int ordinal)
		{
			ArrayList values = new ArrayList(10);
			if (ss65TablesRS == null)
				return new string[0];
			// The cached recordset may be at EOF from an earlier read.
			rewind(ss65TablesRS);
			while (!ss65TablesRS.EOF)
			{
				values.Add(ss65TablesRS.Fields[ordinal].Value.ToString().Trim());
				ss65TablesRS.MoveNext();
			}
			return (string[]) values.ToArray(typeof(string));
		}

		private ADODB.Recordset readColumns(string tableName)
		{
			ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL(SQL65_SELECT_FOR_COLUMNS + getTableIDForSS65(tableName) + SQL65_ORDER_BY_COLID);
			if (rs != null)
				rewind(rs);
			return rs;
		}

		/// <summary> The value of a default object: the text after AS in its definition.</summary>
		private string readDefaultValue(int defaultID)
		{
			// A default object keeps its text in syscomments like a check constraint, so the same
			// reader is used.
			string text = getCheckConstraintClause(defaultID).Trim();
			// Example: "CREATE DEFAULT d_zero AS 0" gives "0". Text without " AS " only loses one
			// pair of outer parentheses.
			int index = text.ToUpper().LastIndexOf(" AS ");
			if (index != -1)
				text = text.Substring(index + 4).Trim();
			else if (text.StartsWith("(") && text.EndsWith(")"))
				text = text.Substring(1, text.Length - 2).Trim();
			return text;
		}

		private string readReferencedTable(int tableID, int constID)
		{
			string primaryTable = null;
			ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL(SQL65_SELECT_FOR_FK_CONSTRAINT + tableID);
			if (rs == null)
				return null;
			rewind(rs);
			while (!rs.EOF)
			{
				// The rows are the table's foreign keys. The one whose constid matches gives the
				// referenced table.
				if (Int32.Parse(rs.Fields[1].Value.ToString()) == constID)
				{
					primaryTable = rs.Fields[3].Value.ToString();
					break;
				}
				rs.MoveNext();
			}
			rs.Close();
			return primaryTable;
		}

		private static void rewind(ADODB.Recordset rs)
		{
			try
			{
				// If MoveFirst throws, the error is dropped and reading goes on from the current
				// position.
				rs.MoveFirst();
			}
			catch (Exception)
			{
			}
		}

		private static string EscapeDoubleQuoted(string value)
		{
			// Quotes are doubled for a quoted identifier. A null value is returned as null.
			return value == null ? value : value.Replace("\"", "\"\"");
		}

		private static string EscapeSingleQuoted(string value)
		{
			// Example: O'Brien becomes O''Brien inside a string literal.
			return value == null ? value : value.Replace("'", "''");
		}
	}
}
