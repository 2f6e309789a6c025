/*
 * Reads a DB2 catalog into the tool's in-memory model of tables, columns, constraints, indexes,
 * triggers, relationships, stored procedures, functions and views, and can write a plain-text
 * summary of the result. The catalog queries are delegated to a DB261Schema, which schemaInit
 * creates lazily the first time a reading member needs it. populatePhysicalDatabase is the main
 * entry: it populates and pre-processes the schema, fetches the optional objects, then calls
 * populateTable. populateTable builds a DB261Table of DB261Column entries for each table and
 * reports progress to the callback. closeDB releases the connection when reading ends or a COM
 * error stops it, and dumpTables can afterwards write the stored tables and relationships to a
 * .pds file.
 */
using System.Collections;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using DatabaseMessageID = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields;
	using IDataType = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType_Fields;
	

	/// <summary>
	/// Title:        DB261DatabaseService
	/// Description:  Utility class to read DB2 schema information.
	/// </summary>
	public class DB261DatabaseService:DatabaseServices
	{
        /// <summary>
        /// Type schema of built-in DB2 types. A column whose type schema differs from this is
        /// treated as having a user-defined type.
        /// </summary>
        protected internal const string SYSTEM_TYPE_SCHEMA_NAME = "SYSIBM";

        /// <summary>
        /// Space-separated lists searched with IndexOf, so a hit means the native type name occurs
        /// somewhere in the string. Types in TYPE_WITH_PS take precision and scale; types in
        /// TYPE_WITH_LENGTH take a maximum length.
        /// </summary>
        private const string TYPE_WITH_PS = "DECIMAL NUMERIC";
        private const string TYPE_WITH_LENGTH = "CHARACTER VARCHAR LONG VARCHAR LONG VARGRAPHIC BLOB CLOB DBCLOB GRAPHIC VARGRAPHIC DATALINK";

        /// <summary>
        /// Stays null when the constructors without a handler are used; each log call in this class
        /// checks for null first.
        /// </summary>
        protected internal ErrorHandler errH = null;
        /// <summary>
        /// Null until schemaInit runs. closeDB reaches the connection through it, so it must exist
        /// by then.
        /// </summary>
        protected internal DB261Schema db261Schema;
        protected internal System.Collections.ArrayList vTableSpaces = null;

        /// <summary>
        /// Shared by all constructors, so the table-space list exists before populateTable replaces
        /// it with the schema's list.
        /// </summary>
        private void InitBlock()
        {
            this.vTableSpaces = new System.Collections.ArrayList(10);
        }

        /// <summary>
        /// populateTable replaces this with the schema's table-space list, so after a pass it holds
        /// that pass's table spaces.
        /// </summary>
        public virtual System.Collections.ArrayList TableSpaces
        {
            get
            {
                return this.vTableSpaces;
            }

            set
            {
                this.vTableSpaces = value;
            }
        }

        /// <summary>
        /// Builds the schema on first use, then returns the schema's catalog list and keeps a copy
        /// in allCatalogs.
        /// </summary>
        public override string[] AllCatalogs
        {
            get
            {
                // create one when we use it. 
                if (!this.schemaInitialized)
                    this.schemaInitialized = schemaInit();

                // then call this
                this.allCatalogs = this.db261Schema.AllCatalogs;
                return this.allCatalogs;
            }
        }

        public override string CatalogName
        {
            // Before the schema exists only the field changes, and schemaInit later passes it to
            // the new schema. Afterwards the value is also pushed into the schema and its
            // connection, so both stay in step.
            set
            {
                this.catalogName = value;
                if (this.schemaInitialized)
                {
                    this.db261Schema.catalogName = value;
                    this.db261Schema.conDB261.CatalogName = value;
                }
            }
        }

        protected internal virtual ErrorHandler ErrorHandler
        {
            get
            {
                return this.errH;
            }

            set
            {
                this.errH = value;
            }
        }

        /// <summary>
        /// Only this constructor sets an error handler; with the other two, failures are not logged
        /// through errH.
        /// </summary>
        public DB261DatabaseService(string connectionString, string catalogName, int databaseType, ErrorHandler errHandler):base(connectionString, catalogName, databaseType)
        {
            InitBlock();
            this.ErrorHandler = errHandler;
        }

        public DB261DatabaseService(string connectionString, string catalogName, int databaseType):base(connectionString, catalogName, databaseType)
        {
            InitBlock();
        }

        public DB261DatabaseService(string connectionString, int databaseType):base(connectionString, databaseType)
        {
            InitBlock();
        }

        /// <summary>
        /// Runs the read in a fixed order: populate the schema, pre-process it, copy relationships,
        /// fetch the optional procedures, functions and views, then build the tables. It returns
        /// false if any stage fails.
        /// </summary>
        public override bool populatePhysicalDatabase()
        {
            bool retVal = true;

            if (!this.schemaInitialized)
                this.schemaInitialized = schemaInit();

            try
            {
                db261Schema.populateSchema();
            }
            catch (OpenSchemaException ex)
            {
                // The log message gets one parameter: the catalog name when one is set, otherwise
                // the exception text.
                System.String[] p = new System.String[1];
                if (db261Schema.catalogName == null)
                    p[0] = ex.Message;
                else
                    p[0] = db261Schema.catalogName;
                if (errH != null) errH.writeLogMessageWithParam(DatabaseMessageID.DB_ERR_NO_USER_DEFINED_TABLE_IN_SCHEMA, p);
                // This early return happens before the try block that can call closeDB.
                return false;
            }

            try
            {
                db261Schema.preProcessing();
                this.Relationship = db261Schema.RelationShipTable;

                // Stored procedures and functions are fetched only together, under
                // HasStoredProcedure; views are fetched only under HasView.
                if (HasStoredProcedure)
                {
                    this.StoredProcedures = db261Schema.processStoredProcedure();
                    this.Functions = db261Schema.processFunctions();
                }
                if (HasView)
                    this.Views = db261Schema.processView();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (errH != null) errH.writeLogMessage(ex.Message);
                // A COM error releases the connection at once, and retVal false skips the table
                // pass below.
                this.closeDB();
                retVal = false;
            }
            // database should be closed if fetching process fails.

            if (retVal)
            {
                // closeDB runs after populateTable whatever it returns, so the connection is
                // released whether or not the table pass succeeds.
                retVal = populateTable();
                this.closeDB();
            }

            return retVal;
        }

        /// <summary>
        /// Each call replaces both the BaseSchema and the DB261Schema with new objects. They are
        /// built from the current connection string, catalog name, database type and error handler,
        /// and the method always reports success.
        /// </summary>
        public override bool schemaInit()
        {
            bool success = true;

            this.baseSchema = new BaseSchema(this.dbType);
            this.db261Schema = new DB261Schema(this.connectionString, this.catalogName, this.dbType, this.ErrorHandler);
            // Links the new schema to the base schema before any population.
            this.db261Schema.BaseSchema = this.baseSchema;

            return success;
        }

        /// <summary>
        /// Builds one DB261Table per table name and stores it with putTable. The schema hands back
        /// parallel arrays: per-table arrays are indexed by i and per-column arrays by j. Their
        /// lengths and order must therefore match the table and column name arrays.
        /// </summary>
        public override bool populateTable()
        {
            bool success = true;
            IReverseEngineeringFromDBCallBack observer = this.CallBack;
            float fPercentComplete = 0.0f;
            System.String[] schemaArray = null;
            System.String[] tableArray = null;
            System.String[] tableCommentsArray = null;

            System.String[] p = new System.String[1];
            try
            {
                if (db261Schema == null)
                {
                    success = false;
                    return success;
                }

                // Progress already reached by earlier stages; each table adds to it.
                int cc = this.PercentComplete;
                tableArray = this.db261Schema.TableNames;
                // With no tables, the connection error is logged and false returned before any
                // further catalog query.
                if (tableArray.Length == 0)
                {
                    if (errH != null) errH.dbConnectionError(DatabaseMessageID.DB_ERR_CONNECTION_DB_NO_TABLE);
                    return false;
                }

                tableCommentsArray = this.db261Schema.TableDescriptions;

                this.TableSpaces = this.db261Schema.AllTableSpace;
                schemaArray = this.db261Schema.TableSchemas;
                // Asks for exactly one type per table name, so tableTypes lines up with
                // tableArray.
                int[] tableTypes = this.db261Schema.getTableTypes(tableArray.Length);

                int preRunProgressBar = 70;
                int postRunProgressBar = 20;
                // Spreads 50 points of progress evenly over the tables. With 10 tables, each adds
                // (70 - 20) / 10 = 5.0.
                float fudge = (float) (preRunProgressBar - postRunProgressBar) / tableArray.Length;

                fPercentComplete = cc;
                for (int i = 0; i < tableArray.Length; ++i)
                {
                    // Every per-table query is keyed by table name, and each result has one entry
                    // per column in the same order as colNames.
                    System.String[] colNames = this.db261Schema.getColumnNames(tableArray[i]);
                    System.String[] colTypeSchemaNames = this.db261Schema.getTypeSchemaNames(tableArray[i]);
                    // Both lists are positional. The first holds defaults, type names and comments
                    // at indexes 0, 1 and 2. The second holds scale, precision, maximum length,
                    // nullability and bit-data flag at 0 to 4, each an array with one entry per
                    // column.
                    System.Collections.ArrayList thd261ColDefAndTypeAndComment = this.db261Schema.getColumnDefaultValueAndTypeStringAndComment(tableArray[i]);
                    System.Collections.ArrayList colScalePrecision_Maxchar_Nullable_ForBit = this.db261Schema.getColumnScalePrecisionMaxCharacterLengthIsNullableIsForBitData(tableArray[i]);
                    System.String[] colDefs = (System.String[]) thd261ColDefAndTypeAndComment[0];
                    System.String[] colType = (System.String[]) thd261ColDefAndTypeAndComment[1];
                    System.String[] colComments = (System.String[]) thd261ColDefAndTypeAndComment[2];
                    int[] cScale = (int[]) colScalePrecision_Maxchar_Nullable_ForBit[0];
                    int[] cPrecision = (int[]) colScalePrecision_Maxchar_Nullable_ForBit[1];
                    int[] cMaxLen = (int[]) colScalePrecision_Maxchar_Nullable_ForBit[2];
                    int[] isNull = (int[]) colScalePrecision_Maxchar_Nullable_ForBit[3];
                    int[] cBit = (int[]) colScalePrecision_Maxchar_Nullable_ForBit[4];
                    DB2TableSpace tableSpace = this.db261Schema.getTableSpace(tableArray[i]);

                    DB261Table aTable = new DB261Table(tableArray[i]);
                    aTable.numberOfColumn = colNames.Length;
                    aTable.name = tableArray[i];
                    aTable.comments = tableCommentsArray[i];
                    aTable.schema_name = schemaArray[i];
                    aTable.type = tableTypes[i];

                    // A table with no table space keeps whatever the DB261Table constructor set.
                    if (tableSpace != null)
                        aTable.TableSpace = tableSpace;
                    // Constraints and indexes go into separate lists on the table, and dumpTables
                    // walks them separately.
                    aTable.assignConstraintList(this.db261Schema.buildConstraintListForDB2Table(aTable.name));
                    // Check explicitly, if we have index.
                    aTable.assignIndexConstraintList(this.db261Schema.fillIndexConstraintInfo(this.dbType, aTable.name));

                    // Check explicitly, if we have trigger.
                    if (HasTrigger)
                        aTable.assignTriggerList(this.db261Schema.populateTriggerForTable(aTable.name));

                    // For every COLUMN in every table of the database do:
                    for (int j = 0; j < colNames.Length; ++j)
                    {
                        DB261Column aDB261Column;
                        aDB261Column = new DB261Column(colNames[j]);

                        // These catalog values are set first. For user-defined types they may be
                        // overwritten below with values taken from the base type.
                        aDB261Column.MaxCharLen = cMaxLen[j];
                        aDB261Column.Precision = cPrecision[j];
                        aDB261Column.Scale = cScale[j];
                        aDB261Column.IsNullable = isNull[j];
                        aDB261Column.IsForBitData = cBit[j];

                        // An empty comment string is not copied onto the column.
                        if (!colComments[j].Equals(""))
                            aDB261Column.comments = colComments[j];

                        // find right corresponding type and UDT name for a new DataModeler type
                        // colType[j] is our database native type

                        // if column type is user derived type, then
                        // there is a separate process.
                        if (!colTypeSchemaNames[j].Equals(SYSTEM_TYPE_SCHEMA_NAME))
                        {
                            // For a user-defined type, colType[j] is the type's own name.
                            // findNativeDataTypeName maps it to a native type, and the own name is
                            // kept as UserDefinedTypeName.
                            aDB261Column.NativeDBTypeString = this.db261Schema.findNativeDataTypeName(colType[j]);
                            // Distributed type doesn't have decimal type, so we need to find out right length based
                            // on its base type.
                            if (TYPE_WITH_LENGTH.IndexOf(aDB261Column.NativeDBTypeString) != - 1 || TYPE_WITH_PS.IndexOf(aDB261Column.NativeDBTypeString) != - 1)
                            {
                                // The values are used only when the schema returns an array. For a
                                // length type sp[0] is the length; for a precision-and-scale type
                                // sp[0] and sp[1] are precision and scale.
                                int[] sp = this.db261Schema.getLengthAndScaleForUserDefinedDataType(colType[j]);
                                if (sp != null)
                                    if (TYPE_WITH_LENGTH.IndexOf(aDB261Column.NativeDBTypeString) != - 1)
                                        aDB261Column.MaxCharLen = sp[0];
                                    else
                                    {
                                        aDB261Column.Precision = sp[0];
                                        aDB261Column.Scale = sp[1];
                                    }
                            }

                            aDB261Column.UserDefinedTypeName = colType[j];
                        }
                        else
                            aDB261Column.NativeDBTypeString = colType[j];

                        aDB261Column.TableName = aTable.name;

                        // A null default means none. Any non-null text, an empty string included,
                        // marks the column as having a default.
                        if (colDefs[j] != null)
                        {
                            aDB261Column.HasDefaultValue = 1;

                            // The special-register defaults are compared in this order and the
                            // first equal one wins. The matching setter records the kind of
                            // default together with the text.
                            if (colDefs[j].Equals(IDataType.DB261_SYS_DATE))
                                aDB261Column.DefaultAsCurrentDate = colDefs[j];
                            else if (colDefs[j].Equals(IDataType.DB261_SYS_USER))
                                aDB261Column.DefaultAsCurrentUser = colDefs[j];
                            else if (colDefs[j].Equals(IDataType.DB261_SYS_NULL))
                                aDB261Column.DefaultAsNull = colDefs[j];
                            else if (colDefs[j].Equals(IDataType.DB261_SYS_TIMESTAMP))
                                aDB261Column.DefaultAsCurrentTimeStamp = colDefs[j];
                            else if (colDefs[j].Equals(IDataType.DB261_SYS_TIMEZONE))
                                aDB261Column.DefaultAsCurrentTimeZone = colDefs[j];
                            else if (colDefs[j].Equals(IDataType.DB261_SYS_PATH))
                                aDB261Column.DefaultAsCurrentPath = colDefs[j];
                            else if (colDefs[j].Equals(IDataType.DB261_SYS_SCHEMA))
                                aDB261Column.DefaultAsCurrentSchema = colDefs[j];
                            else
                            {
                                // Numeric columns whose default contains +, -, * or / are stored
                                // as expressions, the rest as literals. On an INTEGER column
                                // '10*2' becomes an expression, and so does '-1' because it
                                // contains a minus sign, while '5' stays a literal. The test uses
                                // colType[j], which for a user-defined type is the type's own name
                                // rather than its base type.
                                bool isNumericType = colType[j].Equals("SMALLINT") || colType[j].Equals("INTEGER") || colType[j].Equals("DECIMAL") || colType[j].Equals("DOUBLE") || colType[j].Equals("REAL") || colType[j].Equals("FLOAT") || colType[j].Equals("BIGINT");
                                if (isNumericType && (colDefs[j].IndexOf("+") != - 1 || colDefs[j].IndexOf("-") != - 1 || colDefs[j].IndexOf("*") != - 1 || colDefs[j].IndexOf("/") != - 1))
                                    aDB261Column.DefaultAsExpression = colDefs[j];
                                else
                                    aDB261Column.DefaultAsLiteral = colDefs[j];
                            }
						}
						else
							aDB261Column.HasDefaultValue = 0;

                        aTable.addColumn(aDB261Column);
                    }

                    putTable(tableArray[i], aTable);
                    // Progress advances by fudge after each table.
                    fPercentComplete += fudge;
                    p[0] = tableArray[i];
                    // cc is fixed before the loop. If earlier stages already passed 70, every
                    // table reports 70; otherwise the running total is truncated to an int. With
                    // cc 20 and fudge 5.0, the third table reports 35.
                    if (cc > 70)
                    {
                        if (observer != null)
                            observer.updateWithMessage(70, DatabaseMessageID.DB_REVERSE_ENG_DB_GET_TABLE, p);
                    }
                    else
                    {
                        if (observer != null)
                            observer.updateWithMessage((int) fPercentComplete, DatabaseMessageID.DB_REVERSE_ENG_DB_GET_TABLE, p);
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // On a COM error the message goes to standard error and, as the callback
                // parameter, to the observer at the last progress value. populatePhysicalDatabase
                // still calls closeDB after this returns.
                p[0] = ex.Message;
                System.Console.Error.WriteLine(ex.Message);
                if (observer != null)
                    observer.updateWithMessage((int) fPercentComplete, DatabaseMessageID.DB_REVERSE_ENG_DB_GET_TABLE, p);
                success = false;
                return success;
            }
            // if database has no tables at all, then return false
            if (tableArray.Length == 0 || schemaArray.Length == 0)
            {
                success = false;
            }

            // A successful pass finishes the table stage at 70 percent.
            if (success && observer != null)
                observer.update(70);

            return success;
        }

        /// <summary>
        /// Writes the stored model as text, but only when the options ask for a PDS file. Tables
        /// come first, then relationships, with CRLF line ends and fixed indentation throughout.
        /// </summary>
        public override void dumpTables()
        {
            // Create a output file if opt says so, to dump the reverse
            // engineered results.
            //
            try
            {
                // for PDS file is not necessarily needed
                if (!opt.createPDSFile())
                    return ;

                // The enumerator walks the stored tables, and each value must be a DB261Table for
                // the cast below.
                System.Collections.IEnumerator elementEnum = elements();

                bool tmpBool = false;
                // Output left from an earlier dump, whether a file or a directory, is deleted
                // before the new file is made.
                if (this.destination_file != null)
                {
                    if (System.IO.File.Exists(((System.IO.FileInfo) this.destination_file).FullName))
                        tmpBool = true;
                    else
                        tmpBool = System.IO.Directory.Exists(((System.IO.FileInfo) this.destination_file).FullName);
                }
                if (this.destination_file != null)
                {
                    if (tmpBool)
                    {
                        if (System.IO.File.Exists(((System.IO.FileInfo) this.destination_file).FullName))
                            System.IO.File.Delete(((System.IO.FileInfo) this.destination_file).FullName);
                        else if (System.IO.Directory.Exists(((System.IO.FileInfo) this.destination_file).FullName))
                            System.IO.Directory.Delete(((System.IO.FileInfo) this.destination_file).FullName);
                    }
                }
                // The file is named after the catalog inside PDSFilePath, so catalog SALES gives
                // SALES.pds. FileMode.Create overwrites any file already there.
                string tempString = opt.PDSFilePath + "\\" + this.catalogName + ".pds";
                destination_file = new System.IO.FileInfo(tempString);
                destination = new System.IO.FileStream(((System.IO.FileInfo) this.destination_file).FullName, System.IO.FileMode.Create);

                while (elementEnum.MoveNext())
                {
                    DB261Table theTable = (DB261Table) elementEnum.Current;
                    string outputString = "TABLE:  " + theTable.name + "\r\n";

                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));

                    // dump table column info
                    for (int i = 0; i < theTable.vColumnList.Count; i++)
                    {
                        DB261Column theColumn = theTable.getColumn(i);
                        // A zero scale, precision or maximum length is printed as N/A.
                        outputString = 
							"        COLUMN: " 
							+ theColumn.name 
							+ "\r\n                " 
							+ theColumn.nativeDBTypeString 
							+  "\r\n                " 
                            + (theColumn.hasDefaultValue
							   ? "Has Default: " + theColumn.DefaultValue
							   : "No Default")
							+ "\r\n                " 
                            + (theColumn.isNullable ? "NULLABLE":"NOT NULL") 
							+ "\r\n                " 
							+ (theColumn.scale != 0 
							   ? "Scale: " + theColumn.scale 
							   : "Scale : N/A")
							+ "\r\n                " 
							+ (theColumn.precision != 0 
							   ? "Precision: " + theColumn.precision 
							   : "Precision: N/A")
							+ "\r\n                " 
							+ (theColumn.char_max_length != 0 
							   ? "Char Max Length: " 
							   + theColumn.char_max_length
							   : "Char Max Length: N/A")
							+ "\r\n";
                        SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                    }

                    // dump constraint info
                    System.Collections.IEnumerator constraintEnum = theTable.elementsConstraintsList();
                    while (constraintEnum.MoveNext())
                    {
                        DB261Constraint theConstraint = (DB261Constraint) constraintEnum.Current;
                        outputString = "";
                        // The four checks are independent ifs on cType. A constraint with any
                        // other code, such as the index code 4, writes nothing in this loop.
                        if (theConstraint.cType == DB261Constraint.CHECK)
                        {
                            outputString = 
								"        CHECK CONSTRAINT: " 
								+ theConstraint.name 
								+ "\r\n                " 
								+ theConstraint.expression
								+ "\r\n";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                        }
                        if (theConstraint.cType == DB261Constraint.PKEY)
                        {
                            // The member column names follow on one indented line, each followed
                            // by a space.
                            outputString = 
								"        PRIMARY KEY CONSTRAINT: " 
								+ theConstraint.name 
								+ "\r\n                ";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                            // in case of store generating PK in DB2, 
                            // pkey has no column, so there is no name
                            for (int aHack = 0; aHack < theConstraint.vColumnList.Count; aHack++)
                            {
                                DB261Column theColumnName = (DB261Column) theConstraint.getConstraintColumn(aHack);
                                outputString = theColumnName.name + " ";
                                SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                            }
                            outputString = "\r\n";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                        }
                        if (theConstraint.cType == DB261Constraint.FKEY)
                        {
                            outputString = 
								"        FOREIGN KEY CONSTRAINT: " 
								+ theConstraint.name 
								+ "\r\n                ";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                            for (int aHack = 0; aHack < theConstraint.vColumnList.Count; aHack++)
                            {
                                DB261Column theColumnName = (DB261Column) theConstraint.getConstraintColumn(aHack);
                                outputString = theColumnName.name + " ";
                                SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                            }
                            outputString = "\r\n";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                        }
                        if (theConstraint.cType == DB261Constraint.UNIQUE)
                        {
                            outputString = 
								"        UNIQUE CONSTRAINT: " 
								+ theConstraint.name 
								+ "\r\n                ";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                            for (int aHack = 0; aHack < theConstraint.vColumnList.Count; aHack++)
                            {
                                DB261Column theColumnName = (DB261Column) theConstraint.getConstraintColumn(aHack);
                                outputString = theColumnName.name + " ";
                                SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                            }
                            outputString = "\r\n";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                        }
                    }
                    // dump index constraint(s) info
                    constraintEnum = theTable.elementsIndexConstraintsList();
                    while (constraintEnum.MoveNext())
                    {
                        DB261Constraint theConstraint = (DB261Constraint) constraintEnum.Current;
                        outputString = "";
                        outputString = 
							"        INDEX CONSTRAINT: " 
							+ theConstraint.name 
							+ "\r\n                ";
                        SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                        for (int aHack = 0; aHack < theConstraint.vColumnList.Count; aHack++)
                        {
                            DB261Column theColumnName = (DB261Column) theConstraint.getConstraintColumn(aHack);
                            outputString = theColumnName.name + " ";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                        }
                        outputString = "\r\n";
                        SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
                    }
                }

                string relationshipOutput = null;

                // Dump out relationship information
                if (dbRelationshipHashtable == null)
                {
                    relationshipOutput = "NO RELATIONSHIP INFORMATIONS.\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));
                    destination.Close();
                    return ;
                }

                System.Collections.IEnumerator elementEnumR = ((System.Collections.IEnumerable) dbRelationshipHashtable.Values).GetEnumerator();

                relationshipOutput = "RELATIONSHIP INFORMATIONS:\r\n";
                SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                while (elementEnumR.MoveNext())
                {
                    Relationship theRelationship = (Relationship) elementEnumR.Current;
                    relationshipOutput = "NAME:\t\t" + theRelationship.theRelationshipName + "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    relationshipOutput = "Parent Table:\t\t" + theRelationship.thePrimaryTable + "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    relationshipOutput = "Child Table:\t\t" + theRelationship.theForeignTable + "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    relationshipOutput = "Parent Key:\t\t";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    // Keys are joined with a comma and a space, so keys A and B print as A, B.
                    for (int i = 0; i < theRelationship.vPrimaryKeys.Count; i++)
                    {
                        relationshipOutput = (System.String) theRelationship.vPrimaryKeys[i];
                        SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                        if (i < theRelationship.vPrimaryKeys.Count - 1)
                        {
                            relationshipOutput = ", ";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));
                        }
                    }

                    relationshipOutput = "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    relationshipOutput = "Child Key:\t\t";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    for (int i = 0; i < theRelationship.vForeignKeys.Count; i++)
                    {
                        relationshipOutput = (System.String) theRelationship.vForeignKeys[i];
                        SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                        if (i < theRelationship.vForeignKeys.Count - 1)
                        {
                            relationshipOutput = ", ";
                            SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));
                        }
                    }

                    relationshipOutput = "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    // Update and delete rules are stored as codes, and the schema turns them into
                    // text.
                    relationshipOutput = "RIUpdate:\t\t" + this.db261Schema.fromRuleFindString(theRelationship.updateRule) + "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));

                    relationshipOutput = "RIDelete:\t\t" + this.db261Schema.fromRuleFindString(theRelationship.deleteRule) + "\r\n";
                    SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(relationshipOutput)));
                }
                destination.Close();
            }
            catch (System.IO.IOException e)
            {
                // I/O errors are only written to standard error; the method does not rethrow.
                System.Console.Error.WriteLine(e);
            }
        }

        /// <summary>
        /// Needs schemaInit to have run, since it reaches the connection through db261Schema.
        /// </summary>
        public override void closeDB()
        {
            // release the connection
            this.db261Schema.conDB261.cleanUp();
        }


        public virtual DB261Table getTable(string tableName)
        {
            // The cast expects tables that were stored through putTable.
            return (DB261Table) dbTableHashtable[tableName];
        }

        public virtual void putTable(string tableName, DB261Table tableToInsert)
        {
            // Keyed by table name, the same key getTable uses.
            SupportClass.PutElement(dbTableHashtable, tableName, tableToInsert);
        }

    }
}
