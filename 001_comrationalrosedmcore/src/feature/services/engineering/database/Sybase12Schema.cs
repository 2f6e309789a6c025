/*
 * Reads constraint, index, identity and catalog metadata from a Sybase 12 database by running SQL
 * against its system tables through the connection held in con, overriding queries of the
 * SS65Schema base. populateSchema must run first: it creates con when none exists, switches to the
 * catalog and loads tables, triggers, types, stored procedures and rules.
 * buildConstraintListForTable then walks sysconstraints for CHECK and foreign key entries and
 * sysindexes for primary and unique keys. It calls getCheckConstraintClause, getUniqueConstraint
 * and getFillFactorAndIsClustered for the details. Each result is scanned row by row up to EOF,
 * and COM errors are printed and rethrown.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;

using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.feature.services.engineering.database.util;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    /// <summary>
    /// Reads schema information from a Sybase 12 database.
    /// </summary>
    public class Sybase12Schema : SS65Schema
    {
        /// <summary>
        /// A table id is appended after the trailing "=". Callers read the columns by position: 0
        /// is the constraint name, 1 the constraint id, 3 the column id and 4 the status bits.
        /// </summary>
        protected internal const string SYBASE_SELECT_FOR_CONSTRAINT =
            "SELECT OBJECT_NAME(constrid),constrid,tableid,colid,status FROM sysconstraints WHERE tableid=";
        /// <summary>
        /// Lists the table's indexes with indid from 1 to 254, with a table id appended. The
        /// callers read name, status, fill_factor and indid by field name, and four methods reuse
        /// this one query.
        /// </summary>
        protected internal const string SYBASE_SELECT_ON_SYSINDEXES_TABLE =
            "SELECT name,indid,status,segment,fill_factor FROM sysindexes WHERE indid>0 AND indid<255 AND id=";
        
        /// <summary>
        /// Ends with "c.id= " so that a table id can be appended.
        /// </summary>
        protected internal const string SYBASE_SELECT_FOR_UNIQUE_CONST =
            "select o.name, o.type, c.colid, c.name, cons.constrid from sysobjects o, syscolumns c, sysconstraints cons where o.id = c.id AND o.type='U' AND c.id= ";
        protected internal const string SYBASE_AND_CLAUSE1 =
            " AND OBJECT_NAME(cons.constrid)=";

        /// <summary>
        /// The constraint id is appended here, and SYBASE_AND_CLAUSE_FOR_SYSCOMMENTS_TABLE plus the
        /// same id follow it, so the join matches comment rows whose id is the constraint itself.
        /// </summary>
        protected internal const string SYBASE_SELECT_ON_SYSCOMMENTS_TABLE =
            "SELECT OBJECT_NAME(cons.constrid), cons.tableid, cons.colid, cons.status, cons.spare2, c.text FROM sysconstraints cons, syscomments c WHERE cons.constrid= ";
        protected internal const string SYBASE_AND_CLAUSE_FOR_SYSCOMMENTS_TABLE = " and c.id =";
        /// <summary>
        /// A table id is appended here, followed by SYBASE_ORDER_BY_COLID, which returns one status
        /// row per column in column order.
        /// </summary>
        protected internal const string SYBASE_SELECT_IDENTITY_COMPUTED_COLUMN =
            "SELECT c.status FROM syscolumns c,systypes t WHERE t.usertype=c.usertype AND c.id=";
        protected internal const string SYBASE_ORDER_BY_COLID = " order by c.colid";

        /// <summary>
        /// Returns every foreign key of one table as name, constraint id, referenced table id and
        /// referenced table name. The caller picks out its row by comparing field 1 with the
        /// constraint id.
        /// </summary>
        protected internal const string SYBASE_SELECT_FOR_FK_CONSTRAINT =
            "SELECT OBJECT_NAME(r.constrid),r.constrid,r.reftabid,OBJECT_NAME(r.reftabid) FROM sysreferences r, sysobjects o WHERE r.reftabid=o.id and r.tableid=";

        
            
        /// <summary>
        /// con starts out null here, and populateSchema creates it later. Every query method
        /// dereferences con, so populateSchema has to be called before any of them.
        /// </summary>
        public Sybase12Schema(string connectStr, string catName, int databaseType, ErrorHandler errHandler) 
            :  base(connectStr, catName, databaseType, errHandler)
        {
            con = null;
        }

        /// <summary>Sybase's sysreferences names the tables and key columns otherwise.</summary>
        protected internal override string[] ReferenceColumns
        {
            // A new four-name array is built on each read, so callers can't change a shared copy.
            get { return new string[]{"reftabid", "tableid", "refkey", "fokey"}; }
        }

        public override string DatabaseName
        {
            get { return "SQL Server 6.5"; }
        }

        
        /// <summary>
        /// Returns a map from constraint name to SSConstraint. It makes two passes: sysconstraints
        /// gives the CHECK and foreign key entries, and sysindexes gives the primary and unique
        /// keys. A later entry with the same name replaces an earlier one.
        /// </summary>
        public override Hashtable buildConstraintListForTable(string tableName)
        {
            ADODB.Recordset rs = null;
            // The table id from the base class keys every query below.
            int table_id = getTableIDForSS65(tableName);
            
            rs = (ADODB.Recordset)con.executeSQL(SYBASE_SELECT_FOR_CONSTRAINT + table_id);

            Hashtable ret = new Hashtable();

            try
            {
                if (rs != null)
                {
                    try
                    {
                        // If MoveFirst throws, the error is ignored and the scan starts from the
                        // current row.
                        rs.MoveFirst();
                    }
                    catch (Exception)
                    {
                        //Current recordset does not support bookmarks. so no review
                    }
                    while (!rs.EOF)
                    {
                        bool hasValidConstraint = false;
                        int colid = BIG_COLUMN; //some big number for default.
                        string constname = rs.Fields[0].Value.ToString();
                        colid = Int32.Parse(rs.Fields[3].Value.ToString()); //colid is not needed in Sybase12
                        //get the status
                        int constStatus = Int32.Parse(rs.Fields[4].Value.ToString());
                        int constId = Int32.Parse(rs.Fields[1].Value.ToString());
                        // A negative id ends the whole method with null. Nothing gathered so far
                        // is returned.
                        if (constId < 0) return null; //some thing went wrong
                        string conSql = null;
                        string[] foreignKeyColumns = null;
                        string pkTable = null;

                        // Bit 128 of the status marks a CHECK, DEFAULT or RULE entry, and bit 64
                        // marks a referential one. The CHECK branch is tried first, so a status
                        // with both bits set is handled as a CHECK.
                        int constTypeCheck = constStatus & 128; //one of CHECK, DEFAULT, RULE
                        int constTypeRef = constStatus & 64; //REFERENTIAL constrint
                        // Names that start with "DF__" and carry bit 128 are defaults. They are
                        // skipped, and the cursor has to be advanced before the continue, or the
                        // loop would never end.
                        if (constname.IndexOf("DF__") == 0 && constTypeCheck == 128)
                        {//is default constraint, ignore it.
                            rs.MoveNext();
                            continue;
                        }
                        if (constTypeCheck == 128)
                        {
                            //get source of CHECK constraint
                            conSql = getCheckConstraintClause(constId);
                            hasValidConstraint = true;
                        }
                        else if (constTypeRef == 64)
                        {
                            //get referential table and columns info				
                            ADODB.Recordset rs1 = null;
                            // This query returns all foreign keys of the table. The scan below
                            // keeps only the referenced table name of the row whose constraint id
                            // equals constId, and pkTable stays null when no row matches.
                            rs1 = (ADODB.Recordset)con.executeSQL(
                                SYBASE_SELECT_FOR_FK_CONSTRAINT + table_id);
                            if (rs1 != null)
                            {
                                try
                                {
                                    rs1.MoveFirst();
                                }
                                catch (Exception)
                                {
                                    //Current recordset does not support bookmarks.
                                }
                                while (!rs1.EOF)
                                {
                                    if (Int32.Parse(rs1.Fields[1].Value.ToString()) == constId)
                                    {
                                        pkTable = rs1.Fields[3].Value.ToString();
                                        break;
                                    }
                                    rs1.MoveNext();
                                }
                                rs1.Close();
                                // Only the first relationship between the referenced table and
                                // this table supplies the foreign key columns. No constraint is
                                // recorded when there is none.
                                string[] r = getRelationshipNames(pkTable, tableName);
                                if (r != null && r.Length > 0)
                                {
                                    foreignKeyColumns = getForeignKeyColumnsForRelationship(r[0]);
                                    hasValidConstraint = true;
                                }
                            }
                        }
                        // The nested if has no braces, so both branches only run when
                        // hasValidConstraint is true.
                        if (hasValidConstraint)
                            if (constTypeCheck == 128)
                            {
                                Utilities util = new Utilities();
                                //parse (Default) Constraint after removing name, 'CHECK' keyword and '(' parenthesis.
                                string initialConSql = conSql;
                                // First the prefix made of the constraint name, " CHECK (" is
                                // stripped. If that gives null, a bare "CHECK " prefix is tried
                                // next.
                                conSql = util.parseConnectionString(conSql, constname + " CHECK (");
                                if (conSql==null) {
                                    conSql = util.parseConnectionString(initialConSql, "CHECK ");
                                }
                                if (conSql!=null) {
                                    // The last character is dropped, which removes the closing
                                    // parenthesis. For a result of "x > 0)" this leaves "x > 0",
                                    // which is then trimmed. The CHECK is not recorded when both
                                    // prefixes give null.
                                    conSql = conSql.Substring(0, conSql.Length-1);
                                    ret[constname]= new SSConstraint(constname, conSql.Trim(), SSConstraint.CHECK_COLUMN_CONS);
                                }
                            }
                            else if (constTypeRef == 64)
                                ret[constname] = new SSConstraint(constname, foreignKeyColumns,
                                                                      SSConstraint.FOREIGN_COLUMN_CONS,
                                                                      tableName, pkTable);
                        rs.MoveNext();
                    }
                    rs.Close();
                }

                //Get Unique Keys and Unique Constraints
                ADODB.Recordset rs2 = (ADODB.Recordset)con.executeSQL(
                    SYBASE_SELECT_ON_SYSINDEXES_TABLE + table_id);
			
                // A null index result still returns the CHECK and foreign key constraints found
                // above.
                if (rs2 == null) return ret;
			
                try
                {
                    rs2.MoveFirst();
                }
                catch (Exception)
                {
                    //Current recordset does not support bookmarks. so no review
                }
                while (!rs2.EOF)
                {
                    string[] primaryKeyColumns = null;
                    string[] indexList = null;
                    string[] columnNames = null;
                    bool hasValidConstraint = false;
                    string cName = rs2.Fields["name"].Value.ToString();
                    int constStatus = Int32.Parse(rs2.Fields["status"].Value.ToString());
                    // Status bit 2048 marks a primary key index.
                    if ((constStatus & 2048) == 2048)
                    { //primary key constraint
                        //get table name of this column
                        string[] referencedTables = null;
                        int fillFactor = 0;
                        bool isClustered = false;

                        // Only the tables that refer to this one hold its key in their relationships; a
                        // table this one refers to holds its own key (of the same column names, often).
                        ArrayList referencing = new ArrayList(getRelatedTables(tableName));
                        foreach (string primaryTable in getPrimaryKeyTables(tableName))
                            referencing.Remove(primaryTable);
                        referencedTables = (string[]) referencing.ToArray(typeof(string));
                        // When other tables refer to this one, a primary key is recorded only if
                        // its relationship columns are columns of this table. When none do, the
                        // key columns come from sp_helpindex instead.
                        if (referencedTables.Length > 0)
                        {//need to find relationship name and referential cols of this table
                            for (int i = 0; i < referencedTables.Length; i++)
                            {
                                fillFactor = 0;
                                isClustered = false;

                                // Only the first relationship name is used for each referencing
                                // table. Every match writes ret[cName] again, so the last matching
                                // referencing table decides the columns.
                                indexList = getRelationshipNames(tableName, referencedTables[i]);
                                primaryKeyColumns = getPrimaryKeyColumnsForRelationship(indexList[0]);
                                columnNames = getColumnNames(tableName);
                                if (findColumnInTableColumns(primaryKeyColumns, columnNames))
                                {
                                    object[] fillAndClustered = getFillFactorAndIsClustered(cName, table_id);
                                    fillFactor = (int)fillAndClustered[0];
                                    isClustered = (bool)fillAndClustered[1];
                                    ret[cName] = new SSConstraint(cName, primaryKeyColumns, SSConstraint.PRIMARY_COLUMN_CONS,
                                                                      fillFactor, isClustered);
                                }
                            }
                        }
                        else
                        {
                            // Gets the key columns from the index's sp_helpindex entry.
                            primaryKeyColumns = getUniqueConstraint(cName, tableName);
                            object[] fillAndClustered = getFillFactorAndIsClustered(cName, table_id);
                            fillFactor = (int)fillAndClustered[0];
                            isClustered = (bool)fillAndClustered[1];
                            ret[cName] = new SSConstraint(cName, primaryKeyColumns, SSConstraint.PRIMARY_COLUMN_CONS,
                                                              fillFactor, isClustered);
                        }
                        // Set after either branch, even if no primary key was written, so the
                        // unique branch below skips this index.
                        hasValidConstraint = true;
                    }
                    // Bit 2 marks a unique index. An index already handled as a primary key is not
                    // recorded again, so its primary key entry is never replaced.
                    if (constStatus == 2 || (constStatus & 2) == 2)
                    { //unique constraint
                        if (!hasValidConstraint)
                        {
                            string[] uConst = getUniqueConstraint(cName, tableName);
                            object[] asc = new object[uConst.Length * 2];
                            // Fills asc in pairs of (0, false), one pair per column. For two
                            // columns, the first pass writes asc[0]=0 and then asc[1]=false in the
                            // update step, and the second pass writes asc[2]=0 and asc[3]=false.
                            // Zero columns leave asc empty.
                            for (int i = 0, j = 0; i < uConst.Length; j++, asc[j] = false, i++, j++) asc[j] = 0;
                            ret[cName] = new SSConstraint(cName, uConst, SSConstraint.UNIQUE_COLUMN_CONS, asc);
                        }
                        hasValidConstraint = true;
                    }
                    rs2.MoveNext();
                }
                if (rs2 != null) rs2.Close();
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                throw e;
            }
            return ret;
        }

        /// <summary>
        /// Finds the sp_helpindex row whose trimmed index_name equals cName and splits its
        /// index_keys into column names. Returns an empty array when the query gives null or no row
        /// matches.
        /// </summary>
        protected internal override string[] getUniqueConstraint(string cName, string tableName)
        {
            ADODB.Recordset rs = null;
            ArrayList columnList = new ArrayList(10);

            try
            {
                // The procedure gets "schema.table" as one double-quoted argument, with embedded
                // double quotes doubled.
                rs = (ADODB.Recordset)con.executeSQL("sp_helpindex \"" + EscapeDoubleQuoted(con.getSchemaName()) + "." + EscapeDoubleQuoted(tableName) + "\"");
                if (rs == null)
                {
                    String[] empArray = new string[0];
                    return empArray;
                }
                try
                {
                    rs.MoveFirst();
                }
                catch (Exception)
                {
                    //Current recordset does not support bookmarks. so no review
                }
                while (!rs.EOF)
                {
                    if (rs.Fields["index_name"].Value.ToString().Trim().Equals(cName))
                    {
                        string keys = rs.Fields["index_keys"].Value.ToString();
                        if (keys.StartsWith("")) keys = keys.Substring(1);
                        columnList = parseIndexKeys(keys);
                        // Only the first matching index row is used.
                        break;
                    }
                    rs.MoveNext();
                }
                if (rs != null) rs.Close();
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                throw e;
            }
            return (String[])columnList.ToArray(typeof(String));
        }

        /// <summary>
        /// Doubles each double quote so the value can sit inside a double-quoted literal. A null
        /// value is passed through unchanged.
        /// </summary>
        private static string EscapeDoubleQuoted(string value)
        {
            return value == null ? value : value.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Doubles each single quote for a single-quoted SQL literal. A null value is passed
        /// through unchanged.
        /// </summary>
        private static string EscapeSingleQuoted(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits a comma list whose items are separated by a comma and one more character. For "a,
        /// b, c" it takes "a", cuts to "b, c", takes "b", cuts to "c", then adds the trimmed "c".
        /// With no comma, the whole string is returned untrimmed as one item.
        /// </summary>
        private ArrayList parseIndexKeys(string sourceString) 
        {
            int startOfColumnName=0;
            int endOfColumnName = sourceString.IndexOf(",");
            ArrayList columnList = new ArrayList(10);

            if (endOfColumnName==-1) 
            {
                columnList.Add(sourceString);
                return columnList;
            }

            while (endOfColumnName!=-1) 
            {
                string columnName = sourceString.Substring(startOfColumnName,(endOfColumnName-startOfColumnName));
                columnList.Add(columnName);
                // Skips the comma and the single space after it, so the next name starts at index
                // 0.
                sourceString = sourceString.Substring(endOfColumnName+2);
                startOfColumnName = 0;
                endOfColumnName = sourceString.IndexOf(",");
                if (endOfColumnName == -1)
                    columnList.Add(sourceString.Substring(startOfColumnName).Trim());
            }

            return columnList;
        }
        
        /// <summary>
        /// Returns a two-element array holding the fill factor (int) and whether the index is
        /// clustered (bool) for the sysindexes row named cName. A null query result gives 0 and
        /// false. When no row matches, both elements stay unset.
        /// </summary>
        protected internal override object[] getFillFactorAndIsClustered(string cName, int tableID)
        {
            ADODB.Recordset rs = null;
            object[] retValues = new object[2];
            try
            {
                rs = (ADODB.Recordset)con.executeSQL(SYBASE_SELECT_ON_SYSINDEXES_TABLE + tableID);
                int fillFactor = 0;
                bool isClustered = false;
                if (rs == null) {
                    retValues[0] = 0;
                    retValues[1] = false;
                    return retValues;
                }

                try
                {
                    rs.MoveFirst();
                }
                catch (Exception)
                {
                    //Current recordset does not support bookmarks. so no review
                }

                while (!rs.EOF)
                {
                    if (rs.Fields["name"].Value.ToString().Equals(cName))
                    {
                        fillFactor = Int32.Parse(rs.Fields["fill_factor"].Value.ToString());
                        // The clustered index is the one with indid 1. Every other id in the
                        // queried range counts as non-clustered.
                        int indId = Int32.Parse(rs.Fields["indid"].Value.ToString());
                        //if indId==1, then rowId is the clustered key, for indId, indid==0 have heap
                        if (indId == 1) isClustered = true;
                        else isClustered = false;
                        retValues[0] = fillFactor;
                        retValues[1] = isClustered;
                        break;
                    }
                    rs.MoveNext();
                }
                if (rs != null) rs.Close();
            }
            catch (COMException e)
            {
                System.Console.Out.WriteLine(e.Message);
                if (rs != null) rs.Close();
                throw e;
            }
            return retValues;
        }

        /// <summary>
        /// Reports whether any index of the table has status bit 2048, the same primary key test
        /// that buildConstraintListForTable uses. Stops at the first match.
        /// </summary>
        private bool hasPrimaryKeyConstraint(int tableID)
        {
            bool hasPrimKey = false;
            ADODB.Recordset rs = null;
            try
            {
                rs = (ADODB.Recordset)con.executeSQL(SYBASE_SELECT_ON_SYSINDEXES_TABLE + tableID);
                if (rs == null) return hasPrimKey;
                try
                {
                    rs.MoveFirst();
                }
                catch (Exception)
                {
                    //Current recordset does not support bookmarks. so no review
                }
                while (!rs.EOF)
                {
                    int constStatus = Int32.Parse(rs.Fields["status"].Value.ToString());
                    if ((constStatus & 2048) == 2048)
                    {
                        hasPrimKey = true;
                        break;
                    }
                    rs.MoveNext();
                }
                if (rs != null) rs.Close();
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                if (rs != null) rs.Close();
                throw e;
            }
            return hasPrimKey;
        }

        
        /// <summary>
        /// Returns false if the connection can't be initialized or the table list can't be stored.
        /// A failed "use" only sets the result to false, and loading still goes on.
        /// </summary>
        public override bool populateSchema()
        {
            bool validConstructor = true;
            
            // con is created only once and then reused on later calls.
            if (con == null)
                con = new ConnectivityFacade(ConnectionString, CatalogName, DBType, ErrorHandler);
            if (!con.IsInitialized || !con.IsInitializedDataServiceConsumer)
            {
                validConstructor = false;
                return validConstructor;
            }

            if (con.executeSQL("use " + catalogName)==null)
                validConstructor = false;

            //check if database of database type exist by checking result of getTableForSybase!=null
            if (!setSS65TablesRS((ADODB.Recordset) con.executeSQL("SELECT u.name,o.name,o.id FROM sysobjects o,sysusers u WHERE o.type IN ('U') AND o.uid=u.uid AND u.name='"+EscapeSingleQuoted(con.getSchemaName())+"' AND o.name <> 'dtproperties'")))
                return false;
            setTriggerTableForSSx((ADODB.Recordset) con.executeSQL(SQL_TRIGGER_FROM_SYSOBJECTS));
            // The system and user type tables are loaded first, because
            // processSysTypesAndUserDefinedTypes works on both of them.
            setSysTypesTableForSQL65((ADODB.Recordset) con.executeSQL(SQL_SYSTYPES_TABLE));
            setUserTypesTableForSQL65((ADODB.Recordset) con.executeSQL(SQL_USERTYPES_TABLE));
            processSysTypesAndUserDefinedTypes();
            setStoredProcedureTable((ADODB.Recordset) con.executeSQL(SQL_STORED_PROC_FROM_SYSCOMMENTS));
            findRule();
            return validConstructor;
        }	
        
        
        /// <summary>
        /// Reports whether any index of the table has status bit 2, the same unique key test that
        /// buildConstraintListForTable uses.
        /// </summary>
        private bool hasUniqueConstraint(int tableID) 
        {
            bool hasUniqKey = false;
            ADODB.Recordset rs = null;
            try
            {
                rs = (ADODB.Recordset)con.executeSQL(SYBASE_SELECT_ON_SYSINDEXES_TABLE+tableID);
                if (rs == null) return hasUniqKey;
                try
                {
                    rs.MoveFirst();
                }
                catch (Exception)
                {
                    //Current recordset does not support bookmarks. so no review
                }
                while (!rs.EOF){
                    int constStatus = Int32.Parse(rs.Fields["status"].Value.ToString());
                    if((constStatus & 2)==2)
                    {
                        hasUniqKey = true;
                        break;
                    }
                    rs.MoveNext();
                }
                if (rs != null) rs.Close();
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                if (rs != null) rs.Close();
                throw e;
            }
            return hasUniqKey;
        }

        /// <summary>
        /// Joins the text of every returned comment row whose status field is exactly 128, in row
        /// order, into one clause. When the query gives null, a warning with the constraint id is
        /// logged and an empty string is returned.
        /// </summary>
        protected internal override string getCheckConstraintClause(int constID)
        {
            string checkClause = "";
            ADODB.Recordset rs = null;
            try
            {
                rs = (ADODB.Recordset)con.executeSQL(SYBASE_SELECT_ON_SYSCOMMENTS_TABLE+constID+
                    SYBASE_AND_CLAUSE_FOR_SYSCOMMENTS_TABLE+constID);
                if (rs == null)
                {
                    errH.writeLogMessageWithParam(com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SYBASE_CMTS,new String[] {new StringBuilder().Append(constID).ToString()});
                    return checkClause;
                }
                try
                {
                    rs.MoveFirst();
                }
                catch (Exception)
                {
                    //Current recordset does not support bookmarks. so no review
                }
                while (!rs.EOF)
                {
                    if(Int32.Parse(rs.Fields["status"].Value.ToString()) == 128)
                        checkClause += rs.Fields["text"].Value.ToString();
                    rs.MoveNext();
                }
                if (rs != null) rs.Close();
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                if (rs != null) rs.Close();
                throw e;
            }
            return checkClause;
        }
        
        /// <summary>
        /// Returns a list of two int arrays of equal length, one entry per column in colid order.
        /// The first array is 1 where the column's status is exactly 128 (identity) and 0
        /// otherwise. The second array is all zeros. Returns null when the table id is 0, and two
        /// empty arrays when the query gives null.
        /// </summary>
        public override ArrayList getIdentityAndComputedColumn(String tableName)
        {
            ADODB.Recordset rs = null;
            ArrayList ret = new ArrayList(10);
            ArrayList idComp = new ArrayList(10);
            int size = 0;
            try
            {
                // This method resolves the table id with the SS70 lookup, while
                // buildConstraintListForTable uses the SS65 one.
                int tableID = getTableIDForSS70(tableName);
                if (tableID == 0) return null;
                rs = (ADODB.Recordset) con.executeSQL(SYBASE_SELECT_IDENTITY_COMPUTED_COLUMN + tableID + SYBASE_ORDER_BY_COLID);
                if (rs != null)
                {
                    try
                    {
                        rs.MoveFirst();
                    }
                    catch (Exception)
                    {
                        //Current recordset does not support bookmarks. so no review
                    }
                    while (!rs.EOF)
                    {
                        ADODB.Field statusField = rs.Fields["status"];
                        // A status field with an ActualSize of 0 counts as status 0, so that
                        // column gets a 0 in the first array.
                        int status = (statusField.ActualSize != 0) ? Int32.Parse(statusField.Value.ToString()) : 0;
                        if (status == 128)
                            ret.Add(1); //identity bit
                        else
                            ret.Add(0);
                        idComp.Add(0); //computed bit, always 0
                        size++;
                        rs.MoveNext();
                    }
                    if (rs != null) rs.Close();
                }
            }
            catch (COMException e)
            {
                Console.Error.WriteLine(e.Message);
                if (rs != null) rs.Close();
                throw e;
            }

            ArrayList retVal = new ArrayList();
            retVal.Add((int[]) ret.ToArray(typeof(Int32)));
            retVal.Add((int[]) idComp.ToArray(typeof(Int32)));
            return retVal;
        }
        
    }
}
