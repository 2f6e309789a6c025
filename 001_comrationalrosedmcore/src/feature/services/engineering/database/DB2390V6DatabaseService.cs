/*
 * Reverse-engineers a DB2/390 catalog into the table, relationship, procedure and view collections
 * kept by DatabaseServices, and can then write them out as a plain-text summary file. schemaInit
 * creates a DB2390V6Schema reader lazily on the first AllCatalogs or populatePhysicalDatabase
 * call, and CatalogName pushes later changes into it. populatePhysicalDatabase runs the steps in a
 * fixed order: populate and pre-process the schema, copy relationships and the optional procedures
 * and views, then let populateTable build one DB261Table of DB261Column entries per table while
 * reporting progress, and finally close the connection. dumpTables reads the stored results back
 * to write the .pds file.
 */
using System;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> This class provides the method to process the Table</summary>
	/// <summary>			Information for DB2/390 V6
	/// 
	/// </summary>
	public class DB2390V6DatabaseService : DatabaseServices
	{
		/// <summary>
		/// Creates the schema reader on first use, so catalogs can be listed before any population;
		/// the result is also cached in the base allCatalogs field.
		/// </summary>
		public override System.String[] AllCatalogs
		{
			get
			{
				if (!schemaInitialized)
					schemaInitialized = schemaInit();
				allCatalogs = db2390V6Schema.AllCatalogs;
				return allCatalogs;
			}
			
		}
		public override System.String CatalogName
		{
			// schemaInit hands the base field to a new reader. Once a reader exists it keeps its
			// own copy, so the reader and its connection are updated here as well.
			set
			{
				catalogName = value;
				if (schemaInitialized)
				{
					db2390V6Schema.catalogName = value;
					db2390V6Schema.conDB2_390.CatalogName = value;
				}
			}
			
		}
		/// <summary> Returns the current error handler</summary>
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

		protected internal DB2390V6Schema db2390V6Schema;
		/// <summary>
		/// Stays null unless the four-argument constructor or the setter supplies a handler; the
		/// COM failure path of populatePhysicalDatabase falls back to standard error in that case.
		/// </summary>
		protected internal ErrorHandler errH = null;

		public DB2390V6DatabaseService(System.String connectionString, System.String catalogName, int databaseType, ErrorHandler errHandler):base(connectionString, catalogName, databaseType)
		{
			this.ErrorHandler = errHandler;
		}
		public DB2390V6DatabaseService(System.String connectionString, System.String catalogName, int databaseType):base(connectionString, catalogName, databaseType)
		{
		}
		public DB2390V6DatabaseService(System.String connectionString, int databaseType):base(connectionString, databaseType)
		{
		}
		
		/// <summary> This method performs the necessary functions to populate the
		/// database schema.
		/// 
		/// </summary>
		public override bool populatePhysicalDatabase()
		{
			// status becomes false only through the COM exception handler below, and it decides
			// whether the table pass runs.
			bool status = true;
			// Covers the case where AllCatalogs was never read, so the reader exists before
			// populateSchema is called.
			if (!schemaInitialized)
				schemaInitialized = schemaInit();
			// A false result from populateSchema ends the call at once, before any other data is
			// read.
			if (!db2390V6Schema.populateSchema())
				return false;
			try
			{
				try
				{
					// A failed pre-processing is only logged; relationships, procedures and views
					// are still read afterwards.
					db2390V6Schema.preProcessing();
				}
				catch (OpenSchemaException ose)
				{
					this.ErrorHandler.writeLogMessage(ose.Message);
				}
				// Assigning through the Relationship setter empties the previously held table
				// before the reader's table replaces it.
				Relationship = db2390V6Schema.RelationShipTable;
				// The caller must set HasStoredProcedure and HasView before this call. Otherwise
				// procedures and views are skipped and the previous collections stay in place.
				if (HasStoredProcedure)
					StoredProcedures = db2390V6Schema.processStoredProcedure();
				if (HasView)
					Views = db2390V6Schema.processView();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (errH != null)
					errH.writeLogMessage(e.Message);
				else
					System.Console.Error.WriteLine(e.Message);
				// The connection is closed here because status false skips the closeDB that
				// follows the table pass.
				closeDB();
				status = false;
			}
			if (status)
			{
				// The connection is closed after the table pass whether or not populateTable
				// succeeded, and its result becomes this method's result.
				status = populateTable();
				closeDB();
			}
			return status;
		}
		
		
		/// <summary> This method populates the DB schema Variable with
		/// the necessary information.
		/// 
		/// </summary>
		public override bool schemaInit()
		{
			bool status = true;
			// Each call builds a new BaseSchema and reader, dropping any earlier ones, and passes
			// the reader the catalog name current at that moment. It always returns true, which
			// callers store in schemaInitialized.
			baseSchema = new BaseSchema(dbType);
			db2390V6Schema = new DB2390V6Schema(connectionString, catalogName, dbType, this.ErrorHandler);
			db2390V6Schema.BaseSchema = baseSchema;
			return status;
		}
		
		/// <summary> This method populates the Table variables</summary>
		public override bool populateTable()
		{
			bool status = true;
			IReverseEngineeringFromDBCallBack reverseEngCallBack = CallBack;
			System.String[] tableDescriptions = null;
			System.String[] tableSchemas = null;
			System.String[] tableNames = null;
			System.String[] tableInfo = new System.String[1];
			float increment = 0.0F;
			try
			{
				// Without a prior schemaInit there is no reader, and the method reports failure
				// without touching the progress callback.
				if (db2390V6Schema == null)
				{
					status = false;
					return status;
				}
				// Progress for the table pass starts from PercentComplete, which the base class
				// initializes to MAXPROGRESS unless a caller lowers it.
				int prevMaxComplete = PercentComplete;
				tableNames = db2390V6Schema.TableNames;
				// An empty catalog is reported through the error handler as having no tables, and
				// no table is stored.
				if (tableNames.Length == 0)
				{
					errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE);
					return false;
				}
				// Retrieve the comments for this table.
				tableDescriptions = db2390V6Schema.TableDescriptions;
				tableSchemas = db2390V6Schema.TableSchemas;
				// Names, descriptions, schemas and types are parallel arrays indexed by table
				// position, so all of them must list the tables in the same order.
				int[] tableTypes = db2390V6Schema.getTableTypes(tableNames.Length);
				// compute table increment
				int max = 70;
				int min = 20;
				int element = (tableNames.Length);
				float tableIncrement = ((float) (max - min) / element);
				increment = prevMaxComplete;
				for (int tableCount = 0; tableCount < tableNames.Length; tableCount++)
				{
					// Collect all the columns in this Table.
					System.String[] columnNames = db2390V6Schema.getColumnNames(tableNames[tableCount]);
					int columnNameLength = columnNames.Length;
					// Each reader call returns a list of per-column arrays in a fixed slot order,
					// unpacked below by position, so every array must follow the order of
					// columnNames.
					System.Collections.ArrayList defValTypeStrCommentsDomainNames = db2390V6Schema.getColumnDefaultValueAndTypeStringAndCommentAndDomainName(tableNames[tableCount]);
					System.Collections.ArrayList scalePrecisionLengthsNullForBit = db2390V6Schema.getColumnScalePrecisionMaxCharacterLengthIsNullableIsForBitData(tableNames[tableCount]);
					System.String[] defaultValues = (System.String[]) defValTypeStrCommentsDomainNames[0];
					System.String[] typeStrings = (System.String[]) defValTypeStrCommentsDomainNames[1];
					System.String[] comments = (System.String[]) defValTypeStrCommentsDomainNames[2];
					System.String[] userDefinedDomainNames = (System.String[]) defValTypeStrCommentsDomainNames[3];
					int[] scales = (int[]) scalePrecisionLengthsNullForBit[0];
					int[] precisions = (int[]) scalePrecisionLengthsNullForBit[1];
					int[] char_max_lengths = (int[]) scalePrecisionLengthsNullForBit[2];
					int[] isNullable = (int[]) scalePrecisionLengthsNullForBit[3];
					int[] isForBit = (int[]) scalePrecisionLengthsNullForBit[4];
					// Check if any columns are identity columns.
					int[] identityValues = db2390V6Schema.getRowIDColumn(tableNames[tableCount]);
					System.String tableSpace = db2390V6Schema.getTableSpaceNames(tableNames[tableCount]);
					DB261Table newTable = new DB261Table(tableNames[tableCount]);
					newTable.numberOfColumn = columnNames.Length;
					newTable.name = tableNames[tableCount];
					newTable.comments = tableDescriptions[tableCount];
					newTable.schema_name = tableSchemas[tableCount];
					newTable.type = tableTypes[tableCount];
					newTable.TableSpaceName = tableSpace;
					
					// Constraints and index constraints are always read for each table; triggers
					// are read only when HasTrigger is set.
					newTable.assignConstraintList(db2390V6Schema.buildConstraintListForDB2Table(newTable.name));
					newTable.assignIndexConstraintList(db2390V6Schema.fillIndexConstraintInfo(dbType, newTable.name));
					if (HasTrigger)
						newTable.assignTriggerList(db2390V6Schema.populateTriggerForTable(newTable.name));

					for (int columnIndex = 0; columnIndex < columnNames.Length; columnIndex++)
					{
						DB261Column newColumn = new DB261Column(columnNames[columnIndex]);
						newColumn.MaxCharLen = char_max_lengths[columnIndex];
						newColumn.Precision = precisions[columnIndex];
						newColumn.Scale = scales[columnIndex];
						newColumn.IsNullable = isNullable[columnIndex];
						newColumn.IsForBitData = isForBit[columnIndex];
						newColumn.NativeDBTypeString = typeStrings[columnIndex];
						newColumn.TableName = newTable.name;
						// An empty domain name or comment leaves the column property unset rather
						// than storing an empty string.
						if (!userDefinedDomainNames[columnIndex].Equals(""))
							newColumn.UserDefinedTypeName = userDefinedDomainNames[columnIndex];
						if (!comments[columnIndex].Equals(""))
							newColumn.comments = comments[columnIndex];
						// Default handling runs in this order. A row ID column gets setIdentity
						// and no default. A null default sets HasDefaultValue to 0. One of the
						// special register constants goes to its matching property. Anything else
						// becomes an expression or a literal.
						if (identityValues[columnIndex] == 1)
							newColumn.setIdentity("");
						else if (defaultValues[columnIndex] != null)
						{
							newColumn.HasDefaultValue = 1;
							if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_DATE))
								newColumn.DefaultAsCurrentDate = defaultValues[columnIndex];
							else if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_USER))
								newColumn.DefaultAsCurrentUser = defaultValues[columnIndex];
							else if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_NULL))
								newColumn.DefaultAsNull = defaultValues[columnIndex];
							else if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_TIMESTAMP))
								newColumn.DefaultAsCurrentTimeStamp = defaultValues[columnIndex];
							else if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_TIMEZONE))
								newColumn.DefaultAsCurrentTimeZone = defaultValues[columnIndex];
							else if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_PATH))
								newColumn.DefaultAsCurrentPath = defaultValues[columnIndex];
							else if (defaultValues[columnIndex].Equals(IDataType_Fields.DB261_SYS_SCHEMA))
								newColumn.DefaultAsCurrentSchema = defaultValues[columnIndex];
							else
							{
								// A numeric type whose default contains +, -, * or / is taken as
								// an expression, so on INTEGER both 5*2 and -1 are expressions
								// while 42 is a literal. On a character type any text, even 5*2,
								// is a literal.
								if ((typeStrings[columnIndex].Equals("SMALLINT") || typeStrings[columnIndex].Equals("INTEGER") || typeStrings[columnIndex].Equals("DECIMAL") || typeStrings[columnIndex].Equals("DOUBLE") || typeStrings[columnIndex].Equals("REAL") || typeStrings[columnIndex].Equals("FLOAT") || typeStrings[columnIndex].Equals("BIGINT")) && (defaultValues[columnIndex].IndexOf("+") != - 1 || defaultValues[columnIndex].IndexOf("-") != - 1 || defaultValues[columnIndex].IndexOf("*") != - 1 || defaultValues[columnIndex].IndexOf("/") != - 1))
									newColumn.DefaultAsExpression = defaultValues[columnIndex];
								else
									newColumn.DefaultAsLiteral = defaultValues[columnIndex];
							}
						}   // end of else if
						else
							newColumn.HasDefaultValue = 0;
						newTable.addColumn(newColumn);
					} // end forloop for columnIndex
					// The table is stored under its name before progress is reported, so a later
					// COM failure leaves the tables already read in the map.
					putTable(tableNames[tableCount], newTable);
					increment = (increment + tableIncrement);
					// update the progress bar
					tableInfo[0] = tableNames[tableCount];
					// When the starting point is already past MAXPROGRESS the bar is held at
					// MAXPROGRESS; otherwise it shows the running increment. Each message carries
					// the current table name.
					if (prevMaxComplete > MAXPROGRESS)
					{
						if (reverseEngCallBack != null)
							reverseEngCallBack.updateWithMessage(MAXPROGRESS, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, tableInfo);
					}
					else
					{
						if (reverseEngCallBack != null)
							reverseEngCallBack.updateWithMessage((int) (increment), DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, tableInfo);
					}
				} // end for loop for table count....
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				// On a COM failure the error text replaces the table name in the progress message,
				// which is reported at the last increment reached.
				tableInfo[0] = e.Message;
				System.Console.Error.WriteLine(e.Message);
				if (reverseEngCallBack != null)
					reverseEngCallBack.updateWithMessage((int) (increment), DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, tableInfo);
				status = false;
				return status;
			}
			// Reaching this check means tableNames was non-empty, so only an empty schema array
			// can turn status false here.
			if (tableNames.Length == 0 || tableSchemas.Length == 0)
				status = false;
			// here is where we bring the load bar to MAXPROGRESS if all is well
			if (status && reverseEngCallBack != null)
				reverseEngCallBack.update(MAXPROGRESS);
			return status;
		}
		
		public override void  dumpTables()
		{
			try
			{
				// Nothing is written unless the options ask for a PDS file.
				if (!opt.createPDSFile())
					return;
				System.Collections.IEnumerator tableDataElements = elements();
				// destination_file holds the output of an earlier call, so that file or directory
				// is removed before a new one is created.
				if (destination_file != null)
					if (System.IO.File.Exists(destination_file.FullName) || System.IO.Directory.Exists(destination_file.FullName))
					{
						if (System.IO.File.Exists(destination_file.FullName))
							System.IO.File.Delete(destination_file.FullName);
						else if (System.IO.Directory.Exists(destination_file.FullName))
							System.IO.Directory.Delete(destination_file.FullName);
					}
				
				// The output path joins the option's folder, a backslash, the catalog name and
				// .pds, so folder C:\out and catalog SALES give C:\out\SALES.pds. FileMode.Create
				// truncates an existing file.
				System.String pdsfileLocation = opt.PDSFilePath + "\\" + catalogName + ".pds";
				destination_file = new System.IO.FileInfo(pdsfileLocation);
				destination = new System.IO.FileStream(destination_file.FullName, System.IO.FileMode.Create);
				
				while (tableDataElements.MoveNext())
				{
					DB261Table nextTable = (DB261Table) tableDataElements.Current;
					// Each table writes its name, then one indented block per column, then its
					// constraints and index constraints, all with CRLF line endings.
					System.String tableData = "TABLE:  " + nextTable.name + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(tableData)));
					for (int columnCout = 0; columnCout < nextTable.vColumnList.Count; columnCout++)
					{
						DB261Column nextColumn = nextTable.getColumn(columnCout);
						// A scale, precision or character length of 0 is written as N/A, so a true
						// zero cannot be told apart from an unset value.
						System.String columnData = "        COLUMN: " + nextColumn.name + "\r\n                " + nextColumn.nativeDBTypeString + "\r\n                " + ((nextColumn.hasDefaultValue)?("Has Default: " + nextColumn.DefaultValue):"No Default") + "\r\n                " + ((nextColumn.isNullable)?"NULLABLE":"NOT NULL") + "\r\n                " + ((nextColumn.scale != 0)?("Scale: " + nextColumn.scale):"Scale : N/A") + "\r\n                " + ((nextColumn.precision != 0)?("Precision: " + nextColumn.precision):"Precision: N/A") + "\r\n                " + ((nextColumn.char_max_length != 0)?("Char Max Length: " + nextColumn.char_max_length):"Char Max Length: N/A") + "\r\n";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(columnData)));
					}
					// Constraints....
					System.Collections.IEnumerator constraintsIter = nextTable.elementsConstraintsList();
					while (constraintsIter.MoveNext())
					{
						DB261Constraint cst = (DB261Constraint) constraintsIter.Current;
						System.String constraintData = "";
						// cType values 0 to 3 select check, primary key, foreign key and unique
						// output; a constraint of any other type writes nothing.
						if (cst.cType == 0)
						{
							constraintData = "        CHECK CONSTRAINT: " + cst.name + "\r\n                " + cst.expression + "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
						}
						if (cst.cType == 1)
						{
							constraintData = "        PRIMARY KEY CONSTRAINT: " + cst.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
							// Key columns are written on one line, each followed by a space, and
							// the line is then ended.
							for (int columnCount = 0; columnCount < cst.vColumnList.Count; columnCount++)
							{
								DB261Column cstColumn = cst.getConstraintColumn(columnCount);
								constraintData = cstColumn.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
							}
							constraintData = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
						}
						if (cst.cType == 2)
						{
							constraintData = "        FOREIGN KEY CONSTRAINT: " + cst.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
							for (int columnCount = 0; columnCount < cst.vColumnList.Count; columnCount++)
							{
								DB261Column cstColumn = cst.getConstraintColumn(columnCount);
								constraintData = cstColumn.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
							}
							constraintData = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
						}
						if (cst.cType == 3)
						{
							constraintData = "        UNIQUE CONSTRAINT: " + cst.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
							for (int columnCount = 0; columnCount < cst.vColumnList.Count; columnCount++)
							{
								DB261Column cstColumn = cst.getConstraintColumn(columnCount);
								constraintData = cstColumn.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
							}
							constraintData = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(constraintData)));
						}
					}
					System.Collections.IEnumerator indexConstraintsIter = nextTable.elementsIndexConstraintsList();
					while (indexConstraintsIter.MoveNext())
					{
						DB261Constraint indexCst = (DB261Constraint) indexConstraintsIter.Current;
						System.String indexConstraintData = "";
						indexConstraintData = "        INDEX CONSTRAINT: " + indexCst.name + "\r\n                ";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(indexConstraintData)));
						for (int indexCstColCount = 0; indexCstColCount < indexCst.vColumnList.Count; indexCstColCount++)
						{
							DB261Column indexCstColumn = indexCst.getConstraintColumn(indexCstColCount);
							indexConstraintData = indexCstColumn.name + " ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(indexConstraintData)));
						}
						indexConstraintData = "\r\n";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(indexConstraintData)));
					}
				}
				System.String relationshipInfo = null;
				// A null relationship table ends the file with a note and closes the stream early;
				// an empty but non-null table writes only the heading.
				if (dbRelationshipHashtable == null)
				{
					relationshipInfo = "NO RELATIONSHIP INFORMATIONS.\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
					destination.Close();
					return ;
				}
				System.Collections.IEnumerator relationshipDataElements = ((System.Collections.IEnumerable) dbRelationshipHashtable.Values).GetEnumerator();
				relationshipInfo = "RELATIONSHIP INFORMATIONS:\r\n";
				SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
				while (relationshipDataElements.MoveNext())
				{
					Relationship aRelation = (Relationship) relationshipDataElements.Current;

					relationshipInfo = "NAME:\t\t" + aRelation.theRelationshipName + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));

					relationshipInfo = "Parent Table:\t\t" + aRelation.thePrimaryTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));

					relationshipInfo = "Child Table:\t\t" + aRelation.theForeignTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));

					relationshipInfo = "Parent Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
					// Keys are joined with a comma and a space and no trailing separator, so keys
					// A and B give A, B.
					for (int primaryCount = 0; primaryCount < aRelation.vPrimaryKeys.Count; primaryCount++)
					{
						relationshipInfo = (System.String) aRelation.vPrimaryKeys[primaryCount];
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
						if (primaryCount < aRelation.vPrimaryKeys.Count - 1)
						{
							relationshipInfo = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
						}
					}
					relationshipInfo = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));

					relationshipInfo = "Child Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
					for (int foreignCount = 0; foreignCount < aRelation.vForeignKeys.Count; foreignCount++)
					{
						relationshipInfo = (System.String) aRelation.vForeignKeys[foreignCount];
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
						if (foreignCount < aRelation.vForeignKeys.Count - 1)
						{
							relationshipInfo = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
						}
					}
					relationshipInfo = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));

					// Update and delete rules are stored as codes and translated to text by the
					// schema reader, so a reader must still exist when the dump runs.
					relationshipInfo = "RIUpdate:\t\t" + db2390V6Schema.fromRuleFindString(aRelation.updateRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));

					relationshipInfo = "RIDelete:\t\t" + db2390V6Schema.fromRuleFindString(aRelation.deleteRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipInfo)));
				}
				destination.Close();
			}
			catch (System.IO.IOException evt)
			{
				System.Console.Error.WriteLine(evt);
			}
		}
		
		
		public override void  closeDB()
		{
			// Needs the reader created by schemaInit; it cleans up that reader's DB2/390
			// connection.
			db2390V6Schema.conDB2_390.cleanUp();
		}

		public virtual DB261Table getTable(System.String tableName)
		{
			// Returns null when no table is stored under that name, since the Hashtable indexer
			// yields null for a missing key.
			return (DB261Table) dbTableHashtable[tableName];
		}
		public virtual void  putTable(System.String tableName, DB261Table tableToInsert)
		{
			// Tables are keyed by the name passed in, which populateTable sets to the table's own
			// name.
			SupportClass.PutElement(dbTableHashtable, tableName, tableToInsert);
		}
	}
}
