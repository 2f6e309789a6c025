/*
 * Reverse-engineers an Oracle 8.0 database into in-memory table, column, constraint, tablespace
 * and relationship objects, and can write what it found to a text file. An Oracle80Schema built
 * lazily by schemaInit does the catalog queries. populatePhysicalDatabase fills that schema and
 * collects relationships, procedures, functions, views and packages, then calls populateTable.
 * populateTable builds one OraTable per table name, stores it through putTable and reports
 * progress to the callback. COM errors become false results, and dumpTables later walks the stored
 * tables and relationship table to write a .pds report.
 */
using System;
using System.Windows.Forms;
using ADODB;
using System.Collections;
using System.IO;
using IDataType_Fields = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType_Fields;
using IDataType = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType;
using DatabaseServices = com.rational.rose.dm.core.feature.services.engineering.database.DatabaseServices;

using DatabaseMessageID_Fields = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// Oracle 8.0 implementation of DatabaseServices; the schema-reading calls go through
	/// ora80Schema, and the results land in the inherited table and relationship tables.
	/// </summary>
	public class Ora80DatabaseService:DatabaseServices
	{
		/// <summary>
		/// Created by schemaInit and replaced on every call to it; populateTable returns false
		/// while it is still null.
		/// </summary>
		protected internal Oracle80Schema ora80Schema;
		/// <summary>
		/// Set only by the four-argument constructor or the ErrorHandler setter; schemaInit passes
		/// it on to each new Oracle80Schema.
		/// </summary>
		protected internal ErrorHandler errH = null;
		/// <summary>
		/// Replaced with the schema's tablespace list at the start of populateTable, before any
		/// table looks up its tablespace by name.
		/// </summary>
		virtual public System.Collections.ArrayList TableSpaces
		{
			get
			{
				return vTableSpaces;
			}
			
			set
			{
				vTableSpaces = value;
			}
			
		}
		/// <summary>
		/// Initializes the schema on first use, then reads the catalog list from it; a COM error is
		/// printed to standard error and thrown again to the caller.
		/// </summary>
		override public string[] AllCatalogs
		{
			get
			{
				if (!schemaInitialized)
					schemaInitialized = schemaInit();
				try
				{
					allCatalogs = ora80Schema.AllCatalogs;
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
				return allCatalogs;
			}
		}
		/// <summary>
		/// Before initialization the name is only stored here, and schemaInit later hands it to the
		/// new Oracle80Schema; after that the schema and its connection are updated as well.
		/// </summary>
		override public string CatalogName
		{
			set
			{
				catalogName = value;
				if (schemaInitialized)
				{
					ora80Schema.catalogName = value;
					ora80Schema.con.CatalogName = value;
				}
			}
			
		}
		/// <summary>
		/// Given a capacity of 10 by InitBlock in every constructor, so it is never null before
		/// populateTable replaces it.
		/// </summary>
		protected internal System.Collections.ArrayList vTableSpaces;
		/// <summary>
		/// Stays null until populatePhysicalDatabase reaches processPackage;
		/// elementsForOraclePackages returns null in that case.
		/// </summary>
		protected internal System.Collections.ArrayList vPackages = null;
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
		/// Write-only; packages are read back only through elementsForOraclePackages.
		/// </summary>
		protected internal virtual System.Collections.ArrayList OraclePackages
		{
			set
			{
				vPackages = value;
			}
			
		}
		private void  InitBlock()
		{
			vTableSpaces = new System.Collections.ArrayList(10);
		}
		/// <summary>
		/// Only this constructor sets an ErrorHandler, which populatePhysicalDatabase uses to log
		/// COM errors.
		/// </summary>
		public Ora80DatabaseService(System.String connectionString, System.String catalogName, int databaseType, ErrorHandler errHandler):base(connectionString, catalogName, databaseType)
		{
			InitBlock();
			this.ErrorHandler = errHandler;
		}
		public Ora80DatabaseService(System.String connectionString, System.String catalogName, int databaseType):base(connectionString, catalogName, databaseType)
		{
			InitBlock();
		}
		public Ora80DatabaseService(System.String connectionString, int databaseType):base(connectionString, databaseType)
		{
			InitBlock();
		}
		/// <summary>
		/// The steps run in this order: schema init, populateSchema, preProcessing, relationships,
		/// optional procedures, functions and views, packages, then populateTable. A COM error in
		/// the first phase is logged, the connection is closed and false is returned without
		/// reading tables.
		/// </summary>
		public override bool populatePhysicalDatabase()
		{
			bool returnValue = true;
			
			try
			{
				if (!schemaInitialized)
					schemaInitialized = schemaInit();
				// A false result here returns at once, before populateTable runs and without
				// calling closeDB.
				if (!ora80Schema.populateSchema())
					return false;
				ora80Schema.preProcessing();
				// Relationships are taken only after preProcessing has run on the populated
				// schema.
				Relationship = ora80Schema.RelationShipTable;
				if (HasStoredProcedure)
				{
					StoredProcedures = ora80Schema.processStoredProcedure();
					WrappedStoredProcedures = ora80Schema.processWrappedStoredProcedure();
					Functions = ora80Schema.processFunction();
					WrappedFunctions = ora80Schema.processWrappedFunction();
				}
				if (HasView)
					Views = ora80Schema.processView();
				// Packages are collected whatever HasStoredProcedure and HasView say.
				OraclePackages = ora80Schema.processPackage();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				errH.writeLogMessage(e.Message);
				closeDB();
				returnValue = false;
			}
			// The connection is closed only when populateTable succeeds; a false result from it
			// leaves the connection open.
			if (returnValue)
			{
				returnValue = populateTable();
				if (returnValue)
					closeDB();
			}
			return returnValue;
		}
		/// <summary>
		/// Always returns true. Each call builds a fresh BaseSchema and Oracle80Schema, so callers
		/// guard it with schemaInitialized to avoid repeating the setup.
		/// </summary>
		public override bool schemaInit()
		{
			bool returnValue = true;
			baseSchema = new BaseSchema(dbType);
			ora80Schema = new Oracle80Schema(connectionString, catalogName, dbType, this.ErrorHandler);
			ora80Schema.BaseSchema = baseSchema;
			return returnValue;
		}
		/// <summary>
		/// Linear scan with case-sensitive Equals that returns the first tablespace whose name
		/// matches, or null when none does or the list is empty.
		/// </summary>
		private OracleTableSpace getTableSpaceByName(System.String name)
		{
			OracleTableSpace tableSpace = null;
			if (vTableSpaces.Count > 0)
			{
				for (int k = 0; k < vTableSpaces.Count; k++)
				{
					tableSpace = (OracleTableSpace) (vTableSpaces[k]);
					if (tableSpace.Name.Equals(name))
						return tableSpace;
				}
			}
			return null;
		}
		/// <summary>
		/// Reads the table names, tablespaces, schema names and table types once. For each table it
		/// fetches comments and per-column attribute arrays, then builds an OraTable with its
		/// columns, constraints, indexes and optionally triggers. Each table is stored with
		/// putTable, and every step is reported to the callback; a COM error stops the loop and
		/// returns false.
		/// </summary>
		public override bool populateTable()
		{
			bool returnValue = true;
			
			IReverseEngineeringFromDBCallBack rvCallBack = CallBack;
			float progressBarCount = 0;
			System.String[] schemaNames = null;
			System.String[] tableNames = null;
			System.String[] messageArgs = new System.String[1];
			
			try
			{
				if (ora80Schema == null)
				{
					returnValue = false;
					return returnValue;
				}
				
				// Progress starts from the caller's current percentage rather than from
				// PROGRESS_INIT.
				int defaultPercentComplete = PercentComplete;
				tableNames = ora80Schema.TableNames;
				TableSpaces = ora80Schema.AllTableSpaces;
				schemaNames = ora80Schema.TableSchemas;
				
				// schemaNames and tableTypes are read by the same index i as tableNames, so all
				// three arrays are taken to be in the same order.
				int[] tableTypes = ora80Schema.getTableTypes();
				
				int PROGRESS_TABLE = 70;
				int PROGRESS_INIT = 20;
				
				int count = tableNames.Length;
				// Splits the 50 points between 20 and 70 across the tables; for example 25 tables
				// give 2.0 per table, so starting at 20 the last table reports 70. With no tables
				// the float division yields infinity, but the loop never runs.
				float delta = (float) ((float) (PROGRESS_TABLE - PROGRESS_INIT) / count);
				
				progressBarCount = defaultPercentComplete;
				for (int i = 0; i < tableNames.Length; i++)
				{
					System.String tableComment = ora80Schema.getTableComments(tableNames[i]);
					System.String[] columnComments = ora80Schema.getColumnsComments(tableNames[i]);
					System.String[] columnNames = ora80Schema.getColumnNames(tableNames[i]);
					int columnNumber = columnNames.Length;
					
					System.Collections.ArrayList defaultValueAndType = ora80Schema.getColumnDefaultValueAndTypeString(tableNames[i]);
					
					System.Collections.ArrayList scalePrecisionCharLenIsNullableHasDefaultArray = ora80Schema.getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(tableNames[i]);
					
					// Each array below holds one entry per column, indexed in the same order as
					// columnNames: default text, native type, scale, precision, character length,
					// nullable flag and has-default flag.
					System.String[] defaultValueArray = (System.String[]) (defaultValueAndType[0]);
					System.String[] nativeDBTypeString = (System.String[]) (defaultValueAndType[1]);
					int[] scaleArray = (int[]) (scalePrecisionCharLenIsNullableHasDefaultArray[0]);
					int[] precisionArray = (int[]) (scalePrecisionCharLenIsNullableHasDefaultArray[1]);
					int[] charLenArray = (int[]) (scalePrecisionCharLenIsNullableHasDefaultArray[2]);
					int[] isNullableArray = (int[]) (scalePrecisionCharLenIsNullableHasDefaultArray[3]);
					int[] hasDefaultArray = (int[]) (scalePrecisionCharLenIsNullableHasDefaultArray[4]);
					
					//Get table space information
					System.String name = ora80Schema.getTableSpaceNames(tableNames[i]);
					// A null result leaves the table without an assigned tablespace.
					OracleTableSpace tableSpace = getTableSpaceByName(name);
					
					
					OraTable aTable = new OraTable(tableNames[i]);
					aTable.numberOfColumn = columnNames.Length;
					aTable.name = tableNames[i];
					aTable.comments = tableComment;
					aTable.schema_name = schemaNames[i];
					aTable.type = tableTypes[i];
					if (tableSpace != null)
						aTable.TableSpace = tableSpace;
					// Constraints, indexes and triggers are looked up by the table name just
					// assigned.
					aTable.assignConstraintList(ora80Schema.buildConstraintListForTable(aTable.name));
					
					//fills the index constraint
					aTable.assignIndexConstraintList(ora80Schema.fillIndexConstraintInfo(dbType, aTable.name));
					
					//fills in the trigger list
					if (HasTrigger)
						aTable.assignTriggerList(ora80Schema.populateTriggerForTable(aTable.name));
					
					for (int j = 0; j < columnNames.Length; j++)
					{
						OraColumn tmpColumn = new OraColumn(columnNames[j]);
						tmpColumn.MaxCharLen = charLenArray[j];
						tmpColumn.Precision = precisionArray[j];
						tmpColumn.Scale = scaleArray[j];
						tmpColumn.IsNullable = isNullableArray[j];
						tmpColumn.HasDefaultValue = hasDefaultArray[j];
						tmpColumn.NativeDBTypeString = nativeDBTypeString[j];
						tmpColumn.TableName = aTable.name;
						
						// An empty comment string leaves the column comment unset.
						if (!columnComments[j].Equals(""))
							tmpColumn.comments = columnComments[j];
						
						//the default value is of the types: SYSDATE, USER, UID, NULL, Literal, Expression
						if (hasDefaultArray[j] == 1)
						{
							// Defaults are classified in order: SYSDATE, USER and UID are matched
							// ignoring case, NULL is matched exactly or after upper-casing the
							// value, and anything else becomes an expression or a literal.
							if (defaultValueArray[j].ToUpper().Equals(IDataType_Fields.ORA80_SYS_DATE.ToUpper()))
								tmpColumn.DefaultAsCurrentDate = defaultValueArray[j];
							else if (defaultValueArray[j].ToUpper().Equals(IDataType_Fields.ORA80_SYS_USER.ToUpper()))
								tmpColumn.DefaultAsCurrentUser = defaultValueArray[j];
							else if (defaultValueArray[j].ToUpper().Equals(IDataType_Fields.ORA80_SYS_UID.ToUpper()))
								tmpColumn.DefaultAsCurrentUserID = defaultValueArray[j];
							else if (defaultValueArray[j].Equals(IDataType_Fields.ORA80_SYS_NULL) || defaultValueArray[j].ToUpper().Equals(IDataType_Fields.ORA80_SYS_NULL))
								tmpColumn.DefaultAsNull = defaultValueArray[j];
							else
							{
								// Only NUMBER and LONG columns are tested for an arithmetic sign.
								// For example, 10*2 on a NUMBER column becomes an expression, and
								// so does -1 because it contains "-", while 'A-B' on a VARCHAR2
								// column stays a literal.
								if ((nativeDBTypeString[j].Equals("NUMBER") || nativeDBTypeString[j].Equals("LONG")) && (defaultValueArray[j].IndexOf("+") != - 1 || defaultValueArray[j].IndexOf("-") != - 1 || defaultValueArray[j].IndexOf("*") != - 1 || defaultValueArray[j].IndexOf("/") != - 1))
									tmpColumn.DefaultAsExpression = defaultValueArray[j];
								else
									tmpColumn.DefaultAsLiteral = defaultValueArray[j];
							}
						}
						aTable.addColumn(tmpColumn);
					}
					// Stored under the table name, which is the key getTable uses.
					putTable(tableNames[i], aTable);
					
					progressBarCount += delta;
					messageArgs[0] = tableNames[i];
					
					// When the caller's starting percentage is already above 70, every table
					// reports a fixed 70 so the bar never moves backwards past the table phase.
					if (defaultPercentComplete > 70)
					{
						if (rvCallBack != null)
							rvCallBack.updateWithMessage(PROGRESS_TABLE, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, (System.String[]) messageArgs);
					}
					else
					{
						if (rvCallBack != null)
							rvCallBack.updateWithMessage((int) progressBarCount, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, (System.String[]) messageArgs);
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				// The error message takes the table name's place in the message arguments and is
				// reported at the last progress value reached.
				messageArgs[0] = e.Message;
				System.Console.Error.WriteLine(e.Message);
				if (rvCallBack != null)
					rvCallBack.updateWithMessage((int) progressBarCount, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, (System.String[]) messageArgs);
				returnValue = false;
				return returnValue;
			}
			// A final update to 70 ensures the bar reaches the end of the table phase even when
			// the per-table updates left it short through float rounding or an empty table list.
			if (returnValue)
			{
				//ensure the last progress update
				if (rvCallBack != null)
					rvCallBack.update(70);
			}
			
			return returnValue;
		}
		
		
		/// <summary>
		/// Does nothing unless the options ask for a PDS file. It removes any old destination file
		/// or directory, then writes every stored table with its columns, constraints and index
		/// constraints, followed by the relationships. IO errors are only printed to standard
		/// error.
		/// </summary>
		public override void  dumpTables()
		{
			try
			{
				if (!opt.createPDSFile())
					return ;
				System.Collections.IEnumerator e = elements();
				//open output file
				if (File.Exists(destination_file.FullName) || Directory.Exists(destination_file.FullName))
				{
					if (destination_file != null)
					{
						if (File.Exists(destination_file.FullName))
						{
							File.Delete(destination_file.FullName);
						}
						else if (Directory.Exists(destination_file.FullName))
						{
							Directory.Delete(destination_file.FullName);
						}
					}
				}
				// The report goes to PDSFilePath\catalogName.pds; for example, path C:\out and
				// catalog SALES give C:\out\SALES.pds.
				System.String pdsFileName = opt.PDSFilePath + @"\" + catalogName + ".pds";
				destination_file = new FileInfo(pdsFileName);
				// FileMode.Create makes the file or truncates an existing one.
				destination = new FileStream(destination_file.FullName, FileMode.Create);
				while (e.MoveNext())
				{
					OraTable aTable;
					System.String s;
					OraConstraint aConstraint;
					
					aTable = (OraTable) (e.Current);
					s = "TABLE:  " + aTable.name + "\r\n";
					
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
					
					//dump the columns
					for (int i = 0; i < aTable.vColumnList.Count; i++)
					{
						OraColumn aColumn = aTable.getColumn(i);
						// A zero scale, precision or maximum character length is printed as N/A,
						// and the default value is shown only when the column has one.
						System.String columnString = "        COLUMN: " + aColumn.name + "\r\n                " + aColumn.nativeDBTypeString + "\r\n                " + (aColumn.hasDefaultValue?("Has Default: " + aColumn.DefaultValue):"No Default") + "\r\n                " + (aColumn.isNullable?"NULLABLE":"NOT NULL") + "\r\n                " + ((aColumn.scale != 0)?("Scale: " + aColumn.scale):"Scale : N/A") + "\r\n                " + ((aColumn.precision != 0)?("Precision: " + aColumn.precision):"Precision: N/A") + "\r\n                " + ((aColumn.char_max_length != 0)?("Char Max Length: " + aColumn.char_max_length):"Char Max Length: N/A") + "\r\n";
						
						//dump columns
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(columnString)));
					}
					//dump the constraints
					System.Collections.IEnumerator constraints_enum = aTable.elementsConstraintsList();
					while (constraints_enum.MoveNext())
					{
						s = "";
						aConstraint = (OraConstraint) (constraints_enum.Current);
						// cType 0 is a check constraint with its expression, 1 a primary key, 2 a
						// foreign key and 3 a unique constraint; any other value writes nothing.
						if (aConstraint.cType == 0)
						{
							s = "        CHECK CONSTRAINT: " + aConstraint.name + "\r\n                " + aConstraint.expression + "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
						}
						if (aConstraint.cType == 1)
						{
							s = "        PRIMARY KEY CONSTRAINT: " + aConstraint.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
							// Column names are written one by one, each followed by a space, then
							// the line is ended.
							for (int i = 0; i < aConstraint.vColumnList.Count; i++)
							{
								OraColumn aColumn = aConstraint.getConstraintColumn(i);
								s = aColumn.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
							}
							s = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
						}
						if (aConstraint.cType == 2)
						{
							s = "        FOREIGN KEY CONSTRAINT: " + aConstraint.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
							for (int i = 0; i < aConstraint.vColumnList.Count; i++)
							{
								OraColumn aColumn = aConstraint.getConstraintColumn(i);
								s = aColumn.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
							}
							s = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
						}
						if (aConstraint.cType == 3)
						{
							s = "        UNIQUE CONSTRAINT: " + aConstraint.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
							for (int i = 0; i < aConstraint.vColumnList.Count; i++)
							{
								OraColumn aColumn = aConstraint.getConstraintColumn(i);
								s = aColumn.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
							}
							s = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(s)));
						}
					}
					//dump the index constraints
					System.Collections.IEnumerator indexconstraints_enum = aTable.elementsIndexConstraintsList();
					// Index constraints are written after the ordinary ones in the same
					// name-then-columns layout.
					while (indexconstraints_enum.MoveNext())
					{
						System.String S = "";
						OraConstraint aIndexConstraint = (OraConstraint) (indexconstraints_enum.Current);
						S = "        INDEX CONSTRAINT: " + aIndexConstraint.name + "\r\n                ";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(S)));
						for (int i = 0; i < aIndexConstraint.vColumnList.Count; i++)
						{
							OraColumn aColumn = aIndexConstraint.getConstraintColumn(i);
							S = aColumn.name + " ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(S)));
						}
						S = "\r\n";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(S)));
					}
				}
				
				System.String dumpString = null;
				//No Relationship Informations
				if (dbRelationshipHashtable == null)
				{
					dumpString = "NO RELATIONSHIP INFORMATIONS.\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					destination.Close();
					return ;
				}
				
				System.Collections.IEnumerator tmpEnum = (dbRelationshipHashtable.Values).GetEnumerator();
				dumpString = "RELATIONSHIP INFORMATIONS:\r\n";
				SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
				// Each relationship writes its name, parent and child tables, comma-separated keys
				// and its update and delete rules; for example, parent keys A and B are written as
				// A, B.
				while (tmpEnum.MoveNext())
				{
					Relationship aRelationship = (Relationship) (tmpEnum.Current);
					
					dumpString = "NAME:\t\t" + aRelationship.theRelationshipName + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					dumpString = "Parent Table:\t\t" + aRelationship.thePrimaryTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					dumpString = "Child Table:\t\t" + aRelationship.theForeignTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					dumpString = "Parent Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					// The separator is written only between keys, not after the last one.
					for (int jj = 0; jj < aRelationship.vPrimaryKeys.Count; jj++)
					{
						dumpString = (System.String) (aRelationship.vPrimaryKeys[jj]);
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
						if (jj < aRelationship.vPrimaryKeys.Count - 1)
						{
							dumpString = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
						}
					}
					
					dumpString = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					dumpString = "Child Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					for (int jj = 0; jj < aRelationship.vForeignKeys.Count; jj++)
					{
						dumpString = (System.String) (aRelationship.vForeignKeys[jj]);
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
						if (jj < aRelationship.vForeignKeys.Count - 1)
						{
							dumpString = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
						}
					}
					
					dumpString = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					// The numeric rule codes are turned into text by the schema's
					// fromRuleFindString.
					dumpString = "RIUpdate:\t\t" + ora80Schema.fromRuleFindString(aRelationship.updateRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
					
					dumpString = "RIDelete:\t\t" + ora80Schema.fromRuleFindString(aRelationship.deleteRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(dumpString)));
				}
				destination.Close();
			}
			catch (System.IO.IOException e)
			{
				System.Console.Error.WriteLine((System.Object) e);
			}
		}
		
		/// <summary>
		/// Releases the connection held by the current ora80Schema.
		/// </summary>
		override public void  closeDB()
		{
			ora80Schema.con.cleanUp();
		}
		
		/// <summary>
		/// Reads a table stored by putTable under the same name and casts it to OraTable.
		/// </summary>
		public virtual OraTable getTable(System.String tableName)
		{
			return (OraTable) dbTableHashtable[tableName];
		}
		public virtual void  putTable(System.String tableName, OraTable tableToInsert)
		{
			SupportClass.PutElement(dbTableHashtable, tableName, tableToInsert);
		}
		
		/// <summary>
		/// Returns null, not an empty enumerator, when no packages have been collected yet.
		/// </summary>
		public virtual System.Collections.IEnumerator elementsForOraclePackages()
		{
			if (vPackages == null)
				return null;
			return vPackages.GetEnumerator();
		}
	}
}
