/*
 * Turns model objects (databases, tablespaces, tables, auxiliary tables, indexes, foreign keys,
 * domains, triggers) into DDL statement text for this dialect by overriding hooks of
 * Db2DdlScriptBuilder. Each build method assembles the text, wraps it in a DdlStatement tied to
 * the model object, files it in the inherited script under the matching category and returns it;
 * methods that return null add nothing. Most builders bracket their work with startShortenNameMode
 * and completeShortenNameMode, and the get...String helpers they call read ShortenNameMode to
 * choose short or full names. The callback decides quoting, schema qualification and cross-schema
 * constraints throughout.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
/// <summary>
/// Specializes the base DB2 builder: overridden builders append dialect clauses such as RESTRICT,
/// AUDIT, CCSID and storage options, and some statement kinds (tablespace drops, comment
/// statements) are suppressed by returning null.
/// </summary>
public class Db2Os390DdlScriptBuilder:Db2DdlScriptBuilder
{
    
    /// <summary>
    /// Passes the callback to the base builder; it is then read through the inherited callback
    /// field for quoting, qualification and logging decisions.
    /// </summary>
    public Db2Os390DdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
	{
	}
	
	/// <summary>
	/// Uses the domain's full name, neither shortened nor quoted, so a domain named MONEY gives
	/// DROP DISTINCT TYPE MONEY RESTRICT; the statement is stored among the script's drop-domain
	/// statements.
	/// </summary>
	public override DdlStatement buildDropDomainStatement(IDomain domain)
    {
        System.String stmtString = "DROP DISTINCT TYPE " + domain.getName() + " RESTRICT";
        
        DdlStatement stmt = new DdlStatement(stmtString, domain);
        this.script.addDropDomainStatement(stmt);
        return stmt;
    }
	
	/// <summary>
	/// Drops by the shortened name only, quoted when the callback asks and with no schema prefix,
	/// e.g. DROP TRIGGER TRG1 RESTRICT; the statement is filed through
	/// addDropStoredProcedureStatement, in the script's drop-stored-procedure list.
	/// </summary>
	public override DdlStatement buildDropTriggerStatement(ITrigger trigger)
    {
        System.String shortTriggerName = trigger.ShortenName;
        if (callback.generateQuotedIdentifiers())
            shortTriggerName = getDoubleQuotedString(shortTriggerName);
        System.String stmtString = "DROP TRIGGER " + shortTriggerName + " RESTRICT";
        
        DdlStatement stmt = new DdlStatement(stmtString, trigger);
        this.script.addDropStoredProcedureStatement(stmt);
        return stmt;
    }
	
	/// <summary>
	/// Builds the IN clause that places a table in its tablespace, always qualified by the owning
	/// database's short name: database DB1 and tablespace TS1 give IN DB1.TS1. Returns null when
	/// the table has no associated tablespace or the tablespace's short name is null or empty, and
	/// callers test for null or empty before appending.
	/// </summary>
	protected internal override System.String getTablespaceString(ITable table)
    {
        // The database name is read before the tablespace check, so the owning schema and its
        // database must be non-null even when the method ends up returning null.
        System.String db = table.getOwningSchema().OwningDatabase.ShortenName;
        if (callback.generateQuotedIdentifiers())
            db = getDoubleQuotedString(db);
        
        ITableSpace tm = table.AssociatedTableSpace;
        
        if (tm == null)
            return null;
        System.String ts = tm.ShortenName;
        if (ts != null && !ts.Equals(""))
        {
            if (callback.generateQuotedIdentifiers())
                ts = getDoubleQuotedString(ts);
            ts = db + "." + ts;
            
            System.String stmtString = "IN " + ts;
            return stmtString;
        }
        
        return null;
    }
	
	/// <summary>
	/// Picks short or full names from ShortenNameMode, but the returned clause is only PRIMARY KEY
	/// (&lt;key columns&gt;) built from getKeyColumns; it carries no constraint or table name.
	/// </summary>
	protected internal override System.String getPrimaryKeyString(IPrimaryKeyConstraint constraint)
    {
        System.String constr_name, tab_name, schema_name;
        if (ShortenNameMode)
        {
            constr_name = constraint.ShortenName;
            tab_name = constraint.OwningTable.ShortenName;
            schema_name = constraint.OwningTable.getOwningSchema().ShortenName;
        }
        else
        {
            constr_name = constraint.getName();
            tab_name = constraint.OwningTable.getName();
            schema_name = constraint.OwningTable.getOwningSchema().getName();
        }
        
        if (callback.generateQuotedIdentifiers())
        {
            constr_name = getDoubleQuotedString(constr_name);
            tab_name = getDoubleQuotedString(tab_name);
            schema_name = getDoubleQuotedString(schema_name);
        }
        if (callback.generateFullyQualifiedNames())
            tab_name = schema_name + "." + tab_name;
        
        System.String key_column = getKeyColumns(constraint);
        
        System.String stmtString = "PRIMARY KEY" + " (" + key_column + ")";
        
        return stmtString;
    }
	
	/// <summary>
	/// Produces UNIQUE (&lt;key columns&gt;) from getKeyColumns; unlike the primary-key version it
	/// always reads short names, and the clause carries no constraint or table name.
	/// </summary>
	protected internal override System.String getUniqueKeyString(IUniqueKeyConstraint constraint)
    {
        System.String constr_name = constraint.ShortenName;
        System.String tab_name = constraint.OwningTable.ShortenName;
        System.String schema_name = constraint.OwningTable.getOwningSchema().ShortenName;
        
        if (callback.generateQuotedIdentifiers())
        {
            constr_name = getDoubleQuotedString(constr_name);
            tab_name = getDoubleQuotedString(tab_name);
            schema_name = getDoubleQuotedString(schema_name);
        }
        if (callback.generateFullyQualifiedNames())
            tab_name = schema_name + "." + tab_name;
        
        System.String key_column = getKeyColumns(constraint);
        
        System.String stmtString = "UNIQUE" + " (" + key_column + ")";
        
        return stmtString;
    }
	
	/// <summary>
	/// Inserts the constraint's InvariantCondition text verbatim between parentheses, e.g. CHECK
	/// (QTY &gt; 0); the condition is not parsed or quoted here.
	/// </summary>
	protected internal override System.String getCheckConstraintString(ICheckConstraint constraint)
    {
        System.String stmtString = "CHECK (" + constraint.InvariantCondition + ")";
        return stmtString;
    }
	
	/// <summary>
	/// Returns null so no comment statement is produced for constraints in this dialect and nothing
	/// is added to the script.
	/// </summary>
	public override DdlStatement buildCommentOnStatement(IConstraint constraint)
    {
        return null;
    }
	
	/// <summary>
	/// Returns null for indexes as well, so no comment statement is generated for them.
	/// </summary>
	public override DdlStatement buildCommentOnStatement(IIndexConstraint index)
    {
        return null;
    }
    
	/// <summary>
	/// Emits CREATE DATABASE followed by one tab-indented line per option: BUFFERPOOL, INDEXBP, the
	/// raw AsClause text and STOGROUP each appear only when the property is not the empty string,
	/// then a CCSID line for ASCII, EBCDIC or UNICODE. Name DB1, BufferPool BP1 and EBCDIC give
	/// CREATE DATABASE DB1\r\n\tBUFFERPOOL BP1\r\n\tCCSID EBCDIC. These string properties must be
	/// non-null because Equals is called on them.
	/// </summary>
	public virtual DdlStatement buildCreateDatabaseStatement(IDatabase database)
    {
        startShortenNameMode();
        System.String databaseName = database.ShortenName;
        if (callback.generateQuotedIdentifiers())
            databaseName = getDoubleQuotedString(databaseName);
        System.String stmtString = "CREATE DATABASE " + databaseName;
        
        if (!database.BufferPool.Equals(""))
            stmtString = stmtString + "\r\n" + "\tBUFFERPOOL " + database.BufferPool;
        if (!database.IndexBP.Equals(""))
            stmtString = stmtString + "\r\n" + "\tINDEXBP " + database.IndexBP;
        if (!database.AsClause.Equals(""))
            stmtString = stmtString + "\r\n" + "\t" + database.AsClause;
        if (!database.StoGroup.Equals(""))
            stmtString = stmtString + "\r\n" + "\tSTOGROUP " + database.StoGroup;
        
        // Any other encoding value, including E_ENCODING_NONE, adds no CCSID line here, whereas
        // buildCreateTableStatement also writes CCSID NONE.
        sbyte enc = database.Encoding;
        if (enc == (sbyte) (E_EncodingType.E_ASCII))
            stmtString = stmtString + "\r\n" + "\tCCSID ASCII";
        else if (enc == (sbyte) (E_EncodingType.E_EBCDIC))
            stmtString = stmtString + "\r\n" + "\tCCSID EBCDIC";
        else if (enc == (sbyte) (E_EncodingType.E_UNICODE))
            stmtString = stmtString + "\r\n" + "\tCCSID UNICODE";
        
        DdlStatement stmt = new DdlStatement(stmtString, database);
        this.script.addCreateDatabaseStatement(stmt);
        completeShortenNameMode();
        return stmt;
    }
	
	/// <summary>
	/// Extends the base CREATE TABLE statement by appending tab-indented AUDIT, DATA CAPTURE and
	/// CCSID lines to its statementString in place; a null from the base is passed through
	/// unchanged.
	/// </summary>
	public override DdlStatement buildCreateTableStatement(ITable table)
    {
        DdlStatement stmt = base.buildCreateTableStatement(table);
        if (stmt == null)
            return null;
        else
        {
            startShortenNameMode();
            // Each option is written only for a recognized enum value; an unrecognized value
            // leaves that clause out, so the statement gains only the lines that matched.
            sbyte audit = table.Audit;
            if (audit == (sbyte) (E_Audit.E_AUDIT_NONE))
                stmt.statementString = stmt.statementString + "\r\n" + "\tAUDIT NONE";
            else if (audit == (sbyte) (E_Audit.E_AUDIT_CHANGES))
                stmt.statementString = stmt.statementString + "\r\n" + "\tAUDIT CHANGES";
            else if (audit == (sbyte) (E_Audit.E_AUDIT_ALL))
                stmt.statementString = stmt.statementString + "\r\n" + "\tAUDIT ALL";
            
            sbyte dc = table.DataCapture;
            if (dc == (sbyte) (E_DataCapture.E_DATACAPTURE_NONE))
                stmt.statementString = stmt.statementString + "\r\n" + "\tDATA CAPTURE NONE";
            else if (dc == (sbyte) (E_DataCapture.E_DATACAPTURE_CHANGES))
                stmt.statementString = stmt.statementString + "\r\n" + "\tDATA CAPTURE CHANGES";
            sbyte encoding = table.Encoding;
            if (encoding == (sbyte) (E_EncodingType.E_ASCII))
                stmt.statementString = stmt.statementString + "\r\n" + "\tCCSID ASCII";
            else if (encoding == (sbyte) (E_EncodingType.E_EBCDIC))
                stmt.statementString = stmt.statementString + "\r\n" + "\tCCSID EBCDIC";
            else if (encoding == (sbyte) (E_EncodingType.E_UNICODE))
                stmt.statementString = stmt.statementString + "\r\n" + "\tCCSID UNICODE";
            else if (encoding == (sbyte) (E_EncodingType.E_ENCODING_NONE))
                stmt.statementString = stmt.statementString + "\r\n" + "\tCCSID NONE";
            completeShortenNameMode();
            return stmt;
        }
    }
	
	/// <summary>
	/// Assembles CREATE AUXILIARY TABLE in a fixed order: optional comment, name, IN tablespace,
	/// STORES base table, COLUMN list, PART number, each optional part skipped when its helper
	/// returns null or empty. Schema S, name AUX1, tablespace DB.TS, stored table S.T1, column C1
	/// and partition 0 with qualification on give CREATE AUXILIARY TABLE S.AUX1\r\n\t  IN
	/// DB.TS\r\n\t    STORES S.T1 COLUMN C1 PART 0.
	/// </summary>
	public override DdlStatement buildCreateAuxTableStatement(IAUXTable auxtable)
    {
        startShortenNameMode();
        System.String aux_string = "";
        // When comments are requested, the comment text sits on its own line ahead of the CREATE
        // keyword.
        if (MarkedToEmitComment)
            aux_string = aux_string + "\n" + auxtable.getComment() + "\n";
        
        System.String aux_name = auxtable.ShortenName;
        System.String schema_name = auxtable.getOwningSchema().ShortenName;
        // The name warning check runs on the auxiliary table before its name is quoted or
        // qualified.
        warningDetectorOnName(auxtable);
        
        if (callback.generateQuotedIdentifiers())
        {
            aux_name = getDoubleQuotedString(aux_name);
            schema_name = getDoubleQuotedString(schema_name);
        }
        if (callback.generateFullyQualifiedNames())
            aux_name = schema_name + "." + aux_name;
        
        aux_string = aux_string + "CREATE AUXILIARY TABLE " + aux_name;
        
        System.String ts_string = getTablespaceString(auxtable);
        if (ts_string != null && !ts_string.Equals(""))
            aux_string = aux_string + "\r\n" + "\t  " + ts_string;
        
        System.String tab_string = getTableString(auxtable);
        if (tab_string != null && !tab_string.Equals(""))
            aux_string = aux_string + "\r\n" + "\t    " + tab_string;
        
        System.String column_string = getColumnsForCreateAuxTableStatement(auxtable);
        if (column_string != null && !column_string.Equals(""))
            aux_string = aux_string + " COLUMN " + column_string;
        // Partition values above -1 are emitted, so 0 produces PART 0 while -1 leaves the PART
        // clause out.
        int partition = auxtable.getPartition();
        if (partition > - 1)
            aux_string = aux_string + " PART " + partition;
        
        DdlStatement aux_stmt = new DdlStatement(aux_string, auxtable);
        this.script.addCreateTableStatement(aux_stmt);
        completeShortenNameMode();
        return aux_stmt;
    }
	
	/// <summary>
	/// Builds CREATE [LOB|LARGE] TABLESPACE with each option on its own line; option lines open
	/// with a space and end in CRLF, except MAXROWS, which closes the text with no line break.
	/// Numeric options are written only inside their accepted ranges and tri-state or enum options
	/// only for a recognized value, so out-of-range or unset values drop the clause.
	/// </summary>
	public override DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace)
    {
        startShortenNameMode();
        System.String ts_name = tablespace.ShortenName;
        System.String db_name = tablespace.OwningDatabase.ShortenName;
        if (callback.generateQuotedIdentifiers())
        {
            ts_name = getDoubleQuotedString(ts_name);
            db_name = getDoubleQuotedString(db_name);
        }
        
        System.String stmtString = "";
        sbyte tp_type = tablespace.TableSpaceType;
        // The tablespace type picks the keyword; any value other than LOB or LARGE yields a plain
        // CREATE TABLESPACE.
        if (tp_type == (sbyte) (E_TableSpaceType.E_LOB_TYPE))
            stmtString = "CREATE LOB TABLESPACE " + ts_name + "\r\n";
        else if (tp_type == (sbyte) (E_TableSpaceType.E_LARGE_TYPE))
            stmtString = "CREATE LARGE TABLESPACE " + ts_name + "\r\n";
        else
            stmtString = "CREATE TABLESPACE " + ts_name + "\r\n";
        
        // The IN clause is left out when the database name is the empty string; db_name must be
        // non-null since Equals is called on it.
        if (!db_name.Equals(""))
            stmtString = stmtString + "IN " + db_name + "\r\n";
        
        stmtString += getUsingBlockString(tablespace.UsingBlock);
        
        // FREEPAGE accepts 0 to 255 and PCTFREE 0 to 99, so a PctFree of 100 or -1 leaves PCTFREE
        // out.
        int freepage = tablespace.FreePage;
        if (freepage >= 0 && freepage <= 255)
            stmtString = stmtString + " FREEPAGE " + freepage + "\r\n";
        
        int pctfree = tablespace.PctFree;
        if (pctfree >= 0 && pctfree < 100)
            stmtString = stmtString + " PCTFREE " + pctfree + "\r\n";
        
        sbyte define = tablespace.Define;
        if (define == (sbyte) (E_TriState.E_YES))
            stmtString = stmtString + " DEFINE YES\r\n";
        else if (define == (sbyte) (E_TriState.E_NO))
            stmtString = stmtString + " DEFINE NO\r\n";
        
        sbyte log = tablespace.Log;
        if (log == (sbyte) (E_TriState.E_YES))
            stmtString = stmtString + " LOG YES\r\n";
        else if (log == (sbyte) (E_TriState.E_NO))
            stmtString = stmtString + " LOG NO\r\n";
        
        if (tablespace.GbpCache == (sbyte) (E_GBPCache.E_GBPCACHE_CHANGED))
            stmtString = stmtString + " GBPCACHE CHANGED\r\n";
        else if (tablespace.GbpCache == (sbyte) (E_GBPCache.E_GBPCACHE_NONE))
            stmtString = stmtString + " GBPCACHE NONE\r\n";
        else if (tablespace.GbpCache == (sbyte) (E_GBPCache.E_GBPCACHE_SYSTEM))
            stmtString = stmtString + " GBPCACHE SYSTEM\r\n";
        
        sbyte trackmod = tablespace.TrackMod;
        
        if (trackmod == (sbyte) (E_TriState.E_YES))
            stmtString = stmtString + " TRACKMOD YES\r\n";
        else if (trackmod == (sbyte) (E_TriState.E_NO))
            stmtString = stmtString + " TRACKMOD NO\r\n";
        
        // NUMPARTS is written for 1 to 254 partitions, followed by the raw PartitionList in
        // parentheses when that list is non-empty and by MEMBER CLUSTER when flagged, e.g.
        // NUMPARTS 4(<list>) MEMBER CLUSTER; a NumParts of 0 or 255 omits the whole group, list
        // included.
        int numparts = tablespace.NumParts;
        if (numparts > 0 && numparts < 255)
        {
            stmtString = stmtString + " NUMPARTS " + numparts;
            if (!tablespace.PartitionList.Equals(""))
                stmtString = stmtString + "(" + tablespace.PartitionList + ")";
            if (tablespace.PartsMemberCluster)
                stmtString += " MEMBER CLUSTER ";
            stmtString += "\r\n";
        }
        
        // DSSIZE is written for 1 to 64 with a G unit, so 8 gives DSSIZE 8 G; SEGSIZE is written
        // only for 4 to 64.
        int dssize = tablespace.DSSize;
        if (dssize > 0 && dssize <= 64)
            stmtString = stmtString + " DSSIZE " + dssize + " G\r\n";
        
        int segsize = tablespace.SegSize;
        if (segsize >= 4 && segsize <= 64)
            stmtString = stmtString + " SEGSIZE " + segsize + "\r\n";
        
        System.String buffpool = tablespace.BufferPool;
        if (buffpool != null && !buffpool.Equals(""))
            stmtString = stmtString + " BUFFERPOOL " + buffpool + "\r\n";
        
        sbyte locksize = tablespace.LockSize;
        if (locksize == (sbyte) (E_LockSize.E_LOCKSIZE_ANY))
            stmtString = stmtString + " LOCKSIZE ANY\r\n";
        else if (locksize == (sbyte) (E_LockSize.E_LOCKSIZE_LOB))
            stmtString = stmtString + " LOCKSIZE LOB\r\n";
        else if (locksize == (sbyte) (E_LockSize.E_LOCKSIZE_PAGE))
            stmtString = stmtString + " LOCKSIZE PAGE\r\n";
        else if (locksize == (sbyte) (E_LockSize.E_LOCKSIZE_ROW))
            stmtString = stmtString + " LOCKSIZE ROW\r\n";
        else if (locksize == (sbyte) (E_LockSize.E_LOCKSIZE_TABLE))
            stmtString = stmtString + " LOCKSIZE TABLE\r\n";
        else if (locksize == (sbyte) (E_LockSize.E_LOCKSIZE_TABLESPACE))
            stmtString = stmtString + " LOCKSIZE TABLESPACE\r\n";
        
        sbyte close = tablespace.Close;
        
        if (close == (sbyte) (E_TriState.E_YES))
            stmtString = stmtString + " CLOSE YES\r\n";
        else if (close == (sbyte) (E_TriState.E_NO))
            stmtString = stmtString + " CLOSE NO\r\n";
        
        sbyte compress = tablespace.Compress;
        if (compress == (sbyte) (E_TriState.E_YES))
            stmtString = stmtString + " COMPRESS YES\r\n";
        else if (compress == (sbyte) (E_TriState.E_NO))
            stmtString = stmtString + " COMPRESS NO\r\n";
        
        // LOCKMAX comes from getLockMax as text and is copied as is when non-null and non-empty.
        System.String lockmax = tablespace.getLockMax();
        if (lockmax != null && !lockmax.Equals(""))
            stmtString = stmtString + " LOCKMAX " + lockmax + "\r\n";
        
        sbyte enc = tablespace.Encoding;
        if (enc == (sbyte) (E_EncodingType.E_ASCII))
            stmtString = stmtString + " CCSID ASCII\r\n";
        else if (enc == (sbyte) (E_EncodingType.E_EBCDIC))
            stmtString = stmtString + " CCSID EBCDIC\r\n";
        else if (enc == (sbyte) (E_EncodingType.E_UNICODE))
            stmtString = stmtString + " CCSID UNICODE\r\n";
        
        sbyte lockpart = tablespace.LockPart;
        if (lockpart == (sbyte) (E_TriState.E_YES))
            stmtString = stmtString + " LOCKPART YES\r\n";
        else if (lockpart == (sbyte) (E_TriState.E_NO))
            stmtString = stmtString + " LOCKPART NO\r\n";
        
        // MAXROWS is written for 1 to 255 and is the last clause, added without a trailing CRLF.
        int maxrows = tablespace.MaxRows;
        if (maxrows > 0 && maxrows <= 255)
            stmtString = stmtString + " MAXROWS " + maxrows;
        
        // The statement is filed before the name warning check runs on the tablespace, and the
        // shorten-name mode is closed only after both.
        DdlStatement stmt = new DdlStatement(stmtString, tablespace);
        this.script.addCreateTablespaceStatement(stmt);
        warningDetectorOnName(tablespace);
        
        completeShortenNameMode();
        return stmt;
    }
	
	/// <summary>
	/// Builds CREATE [UNIQUE] INDEX on the owning table, qualifying both index and table names with
	/// the table's schema when full qualification is on. An index on an AUXTable gets no key-column
	/// list; other indexes get their columns from getIndexKeyColumns in parentheses. The using
	/// block and storage options follow, each on its own line and each written only for an in-range
	/// or recognized value.
	/// </summary>
	public override DdlStatement buildCreateIndexStatement(IIndexConstraint index)
    {
        startShortenNameMode();
        System.String tab_name = index.OwningTable.ShortenName;
        System.String schema_name = index.OwningTable.getOwningSchema().ShortenName;
        System.String index_name = index.ShortenName;
        System.String stmtString = "CREATE ";
        
        if (callback.generateQuotedIdentifiers())
        {
            tab_name = getDoubleQuotedString(tab_name);
            schema_name = getDoubleQuotedString(schema_name);
            index_name = getDoubleQuotedString(index_name);
        }
        if (callback.generateFullyQualifiedNames())
        {
            tab_name = schema_name + "." + tab_name;
            index_name = schema_name + "." + index_name;
        }
        
        if (index.IndexUnique)
            stmtString += "UNIQUE ";
        // The test is on the concrete AUXTable class, so an auxiliary table is recognized only by
        // that runtime type.
        if (index.OwningTable is AUXTable)
            stmtString = stmtString + "INDEX " + index_name + "\r\n" + " ON " + tab_name;
        else
            stmtString = stmtString + "INDEX " + index_name + "\r\n" + " ON " + tab_name + "\r\n" + " (" + getIndexKeyColumns(index) + ")" + "\r\n";
        
        stmtString += getUsingBlockString(index.UsingBlock);
        
        int freepage = index.FreePage;
        if (freepage >= 0 && freepage <= 255)
            stmtString = stmtString + " FREEPAGE " + freepage + "\r\n";
        
        // IndexFillFactor supplies the PCTFREE value with the same 0 to 99 range used for
        // tablespaces, and FREEPAGE likewise takes 0 to 255.
        int pctfree = index.IndexFillFactor;
        if (pctfree >= 0 && pctfree < 100)
            stmtString = stmtString + " PCTFREE " + pctfree + "\r\n";
        
        // Indexes also accept GBPCACHE ALL, which tablespaces do not; a value outside the four
        // cases writes no GBPCACHE clause.
        switch ((sbyte) index.GBPCache)
        {
            
            case (sbyte) (E_GBPCache.E_GBPCACHE_CHANGED): 
                stmtString += " GBPCACHE CHANGED\r\n";
                break;
            
            case (sbyte) (E_GBPCache.E_GBPCACHE_ALL): 
                stmtString += " GBPCACHE ALL\r\n";
                break;
            
            case (sbyte) (E_GBPCache.E_GBPCACHE_SYSTEM): 
                stmtString += " GBPCACHE SYSTEM\r\n";
                break;
            
            case (sbyte) (E_GBPCache.E_GBPCACHE_NONE): 
                stmtString += " GBPCACHE NONE\r\n";
                break;
            }
        // ClusterBlock text is appended as is after CLUSTER, so an empty block still gives a bare
        // CLUSTER line.
        if (index.IndexClustered)
        {
            stmtString += " CLUSTER ";
            stmtString = stmtString + index.ClusterBlock + "\r\n";
        }
        // BufferPool must be non-null here because its Length is read directly.
        if (index.BufferPool.Length > 0)
            stmtString = stmtString + " BUFFERPOOL " + index.BufferPool + "\r\n";
        
        if (index.Close == (sbyte) (E_TriState.E_YES))
            stmtString += " CLOSE YES\r\n";
        else if (index.Close == (sbyte) (E_TriState.E_NO))
            stmtString += " CLOSE NO\r\n";
        
        if (index.Defer == (sbyte) (E_TriState.E_YES))
            stmtString += " DEFER YES\r\n";
        else if (index.Defer == (sbyte) (E_TriState.E_NO))
            stmtString += " DEFER NO\r\n";
        
        if (index.Copy == (sbyte) (E_TriState.E_YES))
            stmtString += " COPY YES\r\n";
        else if (index.Copy == (sbyte) (E_TriState.E_NO))
            stmtString += " COPY NO\r\n";
        
        // PIECESIZE is written only for a positive number; PieceSizeType 0, 1 and 2 add the K, M
        // or G unit, and any other type leaves the number without a unit, so 2 with type 1 gives
        // PIECESIZE 2 M.
        if (index.PieceSizeNum > 0)
        {
            stmtString = stmtString + " PIECESIZE " + index.PieceSizeNum;
            switch ((sbyte) index.PieceSizeType)
            {
                
                case 0: 
                    stmtString += " K";
                    break;
                
                case 1: 
                    stmtString += " M";
                    break;
                
                case 2: 
                    stmtString += " G";
                    break;
                }
        }
        
        DdlStatement stmt = new DdlStatement(stmtString, index);
        
        this.script.addCreateIndexStatement(stmt);
        completeShortenNameMode();
        return stmt;
    }
	
	/// <summary>
	/// Returns null so no tablespace drop is generated and nothing is added to the script.
	/// </summary>
	public override DdlStatement buildDropTablespaceStatement(ITableSpace tablespace)
    {
        return null;
    }
    
	/// <summary>
	/// Reuses the base DROP statement text and appends RESTRICT; the base must return a statement
	/// because statementString is read without a null check.
	/// </summary>
	public override DdlStatement buildDropStoredProcedureStatement(IStoredProcedure storedProcedure)
    {
        DdlStatement stmt = base.buildDropStoredProcedureStatement(storedProcedure);
        stmt.statementString = stmt.statementString + " RESTRICT";
        
        return stmt;
    }
    
	/// <summary>
	/// Starts from an empty statement bound to the relationship, which is returned as is and not
	/// added to the script when the relationship comes from another schema and the callback
	/// disallows cross-schema constraints. Otherwise it builds ALTER TABLE &lt;referencing
	/// table&gt; ADD FOREIGN KEY &lt;constraint&gt; (&lt;columns&gt;) REFERENCES &lt;unique
	/// table&gt; (&lt;columns&gt;) plus an optional ON DELETE rule, and files it among the script's
	/// foreign-key additions.
	/// </summary>
	public override DdlStatement buildAddForeignKeyStatement(IRelationship relationship)
    {
        
        DdlStatement stmt = new DdlStatement("", relationship);
        if (relationship.IsFromOtherSchema && callback.generateConsFromOtherSchemas() || !relationship.IsFromOtherSchema)
        {
            ITable referenceTable = relationship.getReferenceConstraintOwningTable();
            ITable uniqueTable = relationship.getUniqueConstraintOwningTable();
            IReferenceConstraint referenceCons = relationship.getReferenceConstraint();
            IUniqueConstraint uniqueConstraint = relationship.getUniqueConstraint();
            
            startShortenNameMode();
            System.String stmtString;
            
            System.String ref_table = referenceTable.ShortenName;
            System.String ref_schema = referenceTable.getOwningSchema().ShortenName;
            
            System.String uniq_table = uniqueTable.ShortenName;
            System.String uniq_schema = uniqueTable.getOwningSchema().ShortenName;
            
            System.String cons_name = referenceCons.ShortenName;
            
            if (callback.generateQuotedIdentifiers())
            {
                ref_table = getDoubleQuotedString(ref_table);
                ref_schema = getDoubleQuotedString(ref_schema);
                uniq_table = getDoubleQuotedString(uniq_table);
                uniq_schema = getDoubleQuotedString(uniq_schema);
                cons_name = getDoubleQuotedString(cons_name);
            }
            if (callback.generateFullyQualifiedNames())
            {
                ref_table = ref_schema + "." + ref_table;
                uniq_table = uniq_schema + "." + uniq_table;
            }
            // A cross-schema reference qualifies the referenced table with its schema even when
            // full qualification is off, so the name points outside the referencing table's
            // schema; with qualification on, the step above has already done this and this line is
            // skipped.
            if (relationship.IsFromOtherSchema && callback.generateConsFromOtherSchemas() && !callback.generateFullyQualifiedNames())
                uniq_table = uniq_schema + "." + uniq_table;
            
            // The REFERENCES part ends in a space and each delete rule starts with one, giving two
            // spaces before ON DELETE; no rule is appended when the delete rule type matches none
            // of the four cases.
            stmtString = "ALTER TABLE " + ref_table + " ADD FOREIGN KEY " + cons_name + " (" + getKeyColumns(referenceCons) + ") " + "REFERENCES " + uniq_table + " (" + getKeyColumns(uniqueConstraint) + ") ";
            switch (relationship.ReferentialIntegrityDeleteRuleType)
            {
                
                case (sbyte) (E_DeleteActions.E_NO_ACTION): 
                    stmtString += " ON DELETE NO ACTION";
                    break;
                
                case (sbyte) (E_DeleteActions.E_RESTRICT): 
                    stmtString += " ON DELETE RESTRICT";
                    break;
                
                case (sbyte) (E_DeleteActions.E_CASCADE): 
                    stmtString += " ON DELETE CASCADE";
                    break;
                
                case (sbyte) (E_DeleteActions.E_SET_NULL): 
                    stmtString += " ON DELETE SET NULL";
                    break;
                }
            
            stmt = new DdlStatement(stmtString, relationship);
            
            this.script.addAlterTableAddForeignKeyStatement(stmt);
            completeShortenNameMode();
        }
        return stmt;
    }
    
	/// <summary>
	/// Domain-typed columns take their default from the domain overload, so the column's own
	/// default settings are not consulted then. Otherwise the result is NULL, the literal
	/// DefaultValue for string and numeric kinds, USER for current user, and an empty string for
	/// none, current date and current time; only an unlisted type or a null DefaultValue leaves
	/// null.
	/// </summary>
	protected internal override System.String getDefaultString(IColumn column)
    {
        if (column.DomainDataType)
            return getDefaultString(column.DependingOnDomain);
        else
        {
            System.String defaultStr = null;
            switch ((sbyte) column.DefaultValueType)
            {
                
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_NULL): 
                    defaultStr = "NULL";
                    break;
                
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_STRING): 
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_NUMERIC): 
                    defaultStr = column.DefaultValue;
                    break;
                
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_NONE): 
                    defaultStr = "";
                    break;
                
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_CURRENT_USER): 
                    defaultStr = "USER";
                    break;
                
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_CURRENT_DATE): 
                    defaultStr = "";
                    break;
                
                case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_CURRENT_TIME): 
                    defaultStr = "";
                    break;
                }
            return defaultStr;
        }
    }
    
	/// <summary>
	/// Applies the same mapping to a domain, read from its own DefaultValueType and DefaultValue;
	/// getColumnString treats any non-null result, the empty string included, as a request for WITH
	/// DEFAULT.
	/// </summary>
	protected internal override System.String getDefaultString(IDomain domain)
    {
        
        System.String defaultStr = null;
        switch ((sbyte) domain.DefaultValueType)
        {
            
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_NULL): 
                defaultStr = "NULL";
                break;
            
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_STRING): 
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_NUMERIC): 
                defaultStr = domain.DefaultValue;
                break;
            
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_NONE): 
                defaultStr = "";
                break;
            
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_CURRENT_USER): 
                defaultStr = "USER";
                break;
            
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_CURRENT_DATE): 
                defaultStr = "";
                break;
            
            case (sbyte) (E_DefaultValueType.E_DEFAULTVALUETYPE_CURRENT_TIME): 
                defaultStr = "";
                break;
            }
        return defaultStr;
    }
    
	
	/// <summary>
	/// Collects column names for the COLUMN clause of CREATE AUXILIARY TABLE while the table
	/// enumerates its columns, counting them so the caller can detect an empty enumeration. Each
	/// name is formatted by the enclosing builder's getAuxColumnString and followed by a comma,
	/// CRLF and tab.
	/// </summary>
	private class CreateAuxTableColumnConsumer:IColumnConsumer
	{
		public CreateAuxTableColumnConsumer(Db2Os390DdlScriptBuilder enclosingInstance)
		{
			InitBlock(enclosingInstance);
		}
		/// <summary>
		/// Starts with empty text and a zero count, so ToString on a consumer that received no
		/// columns returns an empty string.
		/// </summary>
		private void  InitBlock(Db2Os390DdlScriptBuilder enclosingInstance)
		{
			this.enclosingInstance = enclosingInstance;
			columnsString = "";
			count = 0;
		}
		private Db2Os390DdlScriptBuilder enclosingInstance;
		public Db2Os390DdlScriptBuilder Enclosing_Instance
		{
			get
			{
				return enclosingInstance;
			}
			
		}
		private System.String columnsString;
		/// <summary>
		/// Read directly by getColumnsForCreateAuxTableStatement after enumeration; zero means no
		/// column was offered.
		/// </summary>
		internal int count;
		public virtual void  consumeColumn(IColumn column)
		{
			columnsString = columnsString + Enclosing_Instance.getAuxColumnString(column) + ",\r\n\t";
			count++;
		}
		/// <summary>
		/// Cuts off the trailing 4-character separator (comma, CR, LF, tab) left by the last
		/// consumeColumn call: after columns A and B the text A,\r\n\tB,\r\n\t becomes A,\r\n\tB.
		/// </summary>
		public override System.String ToString()
		{
			if (columnsString.Equals(""))
				return "";
			else
				return columnsString.Substring(0, (System.Math.Min(columnsString.Length - 4, columnsString.Length - 4)) - (0));
		}
	}
    
	/// <summary>
	/// Builds the STORES clause naming the base table behind the auxiliary table, qualified by its
	/// schema when the callback asks, so S.T1 gives STORES S.T1. Returns null when there is no
	/// associated table or its short name is null or empty.
	/// </summary>
	protected internal virtual System.String getTableString(IAUXTable auxtable)
    {
        
        ITable table = auxtable.AssociatedTable;
        if (table == null)
            return null;
        startShortenNameMode();
        System.String table_name = table.ShortenName;
        if (table_name != null && !table_name.Equals(""))
        {
            System.String schema_name = table.getOwningSchema().ShortenName;
            if (callback.generateQuotedIdentifiers())
            {
                schema_name = getDoubleQuotedString(schema_name);
                table_name = getDoubleQuotedString(table_name);
            }
            if (callback.generateFullyQualifiedNames())
                table_name = schema_name + "." + table_name;
            return "STORES " + table_name;
        }
        else
        {
            completeShortenNameMode();
            return null;
        }
    }
    
	/// <summary>
	/// Lets the auxiliary table push its columns into a fresh consumer; with no columns it logs
	/// LTS_FE_NO_COLUMN with the table's full name and returns null, which makes
	/// buildCreateAuxTableStatement omit the COLUMN clause.
	/// </summary>
	protected internal virtual System.String getColumnsForCreateAuxTableStatement(IAUXTable auxtable)
    {
        CreateAuxTableColumnConsumer columnConsumer = new CreateAuxTableColumnConsumer(this);
        auxtable.enumerateColumns(columnConsumer);
        if (columnConsumer.count == 0)
        {
            callback.writeLogMessage(LanguageMessageID_Fields.LTS_FE_NO_COLUMN, new System.String[]{ auxtable.getName() });
            return null;
        }
        else
            return columnConsumer.ToString();
    }
    
	/// <summary>
	/// Returns the bare column name, short in shorten-name mode (with the name warning check) or
	/// full otherwise, quoted when requested; no type or constraint is added because the auxiliary
	/// COLUMN clause names a column only.
	/// </summary>
	protected internal virtual System.String getAuxColumnString(IColumn column)
    {
        System.String columnName;
        if (ShortenNameMode)
        {
            columnName = column.ShortenName;
            warningDetectorOnName(column);
        }
        else
            columnName = column.getName();
        if (callback.generateQuotedIdentifiers())
            columnName = getDoubleQuotedString(columnName);
        return columnName;
    }
	
    
	/// <summary>
	/// Builds one column definition: name, data type, NOT NULL, UNIQUE, WITH DEFAULT, then either a
	/// GENERATED clause or the default value. Derived columns omit their data type unless they are
	/// identity columns, carry a non-null default or are ROWID, directly or through their domain.
	/// </summary>
	protected internal override System.String getColumnString(IColumn column)
    {
        System.String columnName;
        if (ShortenNameMode)
        {
            columnName = column.ShortenName;
            warningDetectorOnName(column);
        }
        else
            columnName = column.getName();

        if (callback.generateQuotedIdentifiers())
            columnName = getDoubleQuotedString(columnName);
        
        System.String columnString = columnName + " ";
        System.String datatypeStr = getDataTypeString(column);
        System.String defaultStr = getDefaultString(column);
        
        // Traced: a derived, non-identity column with a null default and a non-ROWID type gets no
        // data type, while a non-derived column always gets one.
        if ((defaultStr != null) || column.Identity || !column.isDerived() || datatypeStr.ToUpper().Equals("ROWID".ToUpper()) || (column.DomainDataType && getDataTypeString(column.DependingOnDomain).ToUpper().Equals("ROWID".ToUpper())))
            columnString += datatypeStr;
        
        // found turns true when the domain's DataTypeName is one of its queryAvailableDataTypes
        // entries; only domain-typed columns can set it.
        bool found = false;
        
        if (column.DomainDataType)
        {
            
            IDomain domain = column.DependingOnDomain;
            
            System.String[] allTypes = domain.queryAvailableDataTypes();
            
            System.String type = domain.DataTypeName;
            for (int i = 0; i < allTypes.Length && !found;i++)
            {
                if (allTypes[i].Equals(type))
                    found = true;
            }
        }
        // A domain column whose type is not among the domain's available types gets NOT NULL from
        // nullability alone. Otherwise NOT NULL needs a non-nullable, non-identity, non-derived
        // column, and ROWID columns get NOT NULL in every case.
        if (column.DomainDataType && !found)
        {
            if (!column.Nullable)
                columnString += " NOT NULL";
        }
        else
            if (!column.Nullable && !column.Identity && !column.isDerived())
            columnString += " NOT NULL";
        else if (datatypeStr.ToUpper().Equals("ROWID".ToUpper()) || (column.DomainDataType && getDataTypeString(column.DependingOnDomain).ToUpper().Equals("ROWID".ToUpper())))
            columnString += " NOT NULL";
        
        if (column.DomainDataType && (column.DependingOnDomain.Unique))
            columnString += " UNIQUE";
        
        // Any non-null default, even the empty string produced for none, current date or current
        // time, adds WITH DEFAULT; for a plain CURRENT_DATE column the definition ends in WITH
        // DEFAULT followed by one space.
        if (defaultStr != null)
            columnString += " WITH DEFAULT";
        
        // GeneratedType E_DEFAULT gives GENERATED BY DEFAULT; every other value gives GENERATED
        // ALWAYS.
        sbyte id_type = column.GeneratedType;
        System.String genType = "";
        if (id_type == (sbyte) (E_IDENTITYTYPE.E_DEFAULT))
            genType = " GENERATED BY DEFAULT";
        else
            genType += " GENERATED ALWAYS";
        
        // Identity columns get the generation clause plus AS IDENTITY and the getIdentityString
        // options; derived and ROWID columns get the generation clause alone; the rest get the
        // default value after a space, so a default of 0 ends in WITH DEFAULT 0.
        if (column.Identity)
            columnString = columnString + genType + " AS IDENTITY " + getIdentityString(column);
        else if (column.isDerived() || datatypeStr.ToUpper().Equals("ROWID".ToUpper()) || (column.DomainDataType && getDataTypeString(column.DependingOnDomain).ToUpper().Equals("ROWID".ToUpper())))
            columnString += genType;
        else if (defaultStr != null)
            columnString = columnString + " " + defaultStr;
        return columnString;
    }
	
	/// <summary>
	/// Returns an empty string unless the column is a non-null identity column with at least one of
	/// start, increment, max or min set. Inside the parentheses CACHE (NO CACHE when the cache
	/// value is 1 or less) and CYCLE or NO CYCLE are always written, joined by commas skipped only
	/// before the first item. Start 1, increment 1, cache 20, no cycle give (START WITH 1,
	/// INCREMENT BY 1, CACHE 20, NO CYCLE )\r\n.
	/// </summary>
	protected internal virtual System.String getIdentityString(IColumn column)
    {
        System.String identityString = "";
        if (column != null && column.Identity)
        {
            if (column.hasStartWith() || column.hasIncrement() || column.hasMaxValue() || column.hasMinValue())
            {
                identityString = "(";
                
                int startWith = column.StartWith;
                if (column.hasStartWith())
                    identityString = identityString + "START WITH " + startWith;
                
                int increment = column.Increment;
                if (column.hasIncrement())
                {
                    if (!identityString.Equals("("))
                        identityString += ", ";
                    identityString = identityString + "INCREMENT BY " + increment;
                }
                
                if (!identityString.Equals("("))
                    identityString += ", ";
                int cacheVal = column.CacheValue;
                if (cacheVal > 1)
                    identityString = identityString + "CACHE " + cacheVal;
                else
                    identityString += "NO CACHE ";
                
                if (!identityString.Equals("("))
                    identityString += ", ";
                if (column.Cycle)
                    identityString += "CYCLE ";
                else
                    identityString += "NO CYCLE ";
                
                
                // With only MaxValue 100 set and a cache value of 1, the text is (NO CACHE , NO
                // CYCLE , MAXVALUE 100)\r\n.
                if (column.hasMaxValue())
                {
                    
                    if (!identityString.Equals("("))
                        identityString += ", ";
                    identityString = identityString + "MAXVALUE " + column.MaxValue;
                }
                if (column.hasMinValue())
                {
                    if (!identityString.Equals("("))
                        identityString += ", ";
                    identityString = identityString + "MINVALUE " + column.MinValue;
                }
                identityString += ")\r\n";
            }
        }
        return identityString;
    }
	
	/// <summary>
	/// Renders the storage clause shared by tablespaces and indexes; a null block yields an empty
	/// string so callers can append it unconditionally. VCAT data sets get USING VCAT and any other
	/// kind USING STOGROUP, both followed by DataSetName.
	/// </summary>
	protected internal virtual System.String getUsingBlockString(IUsingBlock usingBlock)
    {
        System.String stmtString = "";
        if (usingBlock != null)
        {
            if (usingBlock.DataSet == (sbyte) (E_UsingType.E_UsingVCAT))
                stmtString = stmtString + " USING VCAT " + usingBlock.DataSetName + "\r\n";
            else
                stmtString = stmtString + " USING STOGROUP " + usingBlock.DataSetName + "\r\n";
            // PRIQTY and SECQTY follow only for positive quantities, e.g. USING STOGROUP SG1 then
            // PRIQTY 720 on the next line.
            int primqty = usingBlock.PrimaryQuantity;
            if (primqty > 0)
                stmtString = stmtString + " PRIQTY " + primqty + "\r\n";
            
            int secqty = usingBlock.SecondaryQuantity;
            if (secqty > 0)
                stmtString = stmtString + " SECQTY " + secqty + "\r\n";
            
            sbyte erase = usingBlock.Erase;
            if (erase == (sbyte) (E_TriState.E_NO))
                stmtString += " ERASE YES\r\n";
            else if (erase == (sbyte) (E_TriState.E_YES))
                stmtString += " ERASE NO\r\n";
        }
        return stmtString;
    }
	
	
}
}
