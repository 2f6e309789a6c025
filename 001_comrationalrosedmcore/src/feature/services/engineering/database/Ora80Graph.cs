/*
 * Builds an in-memory data model graph of one database schema from what an Ora80DatabaseService
 * reads from the server. initialize must run first: it creates that service, copies the wizard's
 * choices onto it, sets up the type resolver and DDL parser, and loads the physical catalog.
 * addSchema then walks the loaded data in a fixed order: the schema, tablespaces, tables with
 * their columns, constraints and triggers, then views, foreign keys, stored procedures, functions
 * and packages. Foreign keys are not built as tables load; they are pushed onto the inherited
 * foreignKeyStack and built by batchAddForeignKeys once every parent table exists. Parse failures
 * are logged through errorHandler and skipped, so one bad object does not stop the rest.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.core.data.types;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
using com.rational.rose.dm.core.feature.services.engineering.database;
using com.rational.rose.dm.core.user.messageID;
using System.Data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using RIType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ReferentialIntegrityRuleTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
  /// <summary>
  /// Graph container for one reverse-engineering run; the fields below are filled by initialize and
  /// addSchema and shared by the private add methods.
  /// </summary>
  public class Ora80Graph : BaseGraphContainer,IDataType
    {
    /// <summary>
    /// Types whose precision and scale are both passed to the type resolver. addColumn tests
    /// membership with a substring search, so any name found inside this list matches, e.g. "CHAR"
    /// or "VARCHAR".
    /// </summary>
    private const System.String TYPE_WITH_PS = "NUMBER CHAR NCHAR NVARCHAR2 VARCHAR2";

    /// <summary>
    /// Name of the single package that holds every loose procedure and function found in the
    /// schema.
    /// </summary>
    private const System.String STORED_PROCEDURE_PK_NAME = "Oracle Stored Procedures";
    
    /// <summary>
    /// Source of all tables, views, tablespaces, procedures and relationship data. It stays null
    /// until initialize creates it, so addSchema and addConstraint must not run before initialize.
    /// </summary>
    protected internal Ora80DatabaseService ora80DB = null;

    /// <summary>
    /// Package that addSP and addFunc add into. It is created on the first procedure or function
    /// seen in addSchema; while it is null those methods add nothing.
    /// </summary>
    private IStoredProcedurePackage spp = null;
    
    /// <summary>
    /// Only stores the connection string and schema name through the base class; no connection is
    /// made until initialize.
    /// </summary>
    public Ora80Graph(System.String connectString, System.String schemaName) : base(connectString, schemaName)
    {
    }
    /// <summary>
    /// Returns false without doing anything if there is no error handler or no catalog name.
    /// Otherwise it creates the database service, sets up parsing, and returns whatever
    /// populatePhysicalDatabase reports.
    /// </summary>
    public override bool initialize()
    {
        bool status = true;
        
        if (errorHandler != null)
        {
        if (catalogName == null)
        {
            // A missing catalog name is reported as a connection error, since nothing can be read
            // without it.
            errorHandler.dbConnectionError(DatabaseMessageID_Fields.DB_NO_INITIAL_CATALOG);
            return false;
        }
        String[] containers = new String[]{catalogName};
        // Each branch logs a different message and passes a different id to the service. For
        // example, a wizard target of 10 becomes 9, 11 becomes 10, and every other value becomes
        // 8.
        int currentTargetId = ReverseEngineeringWizardInteraction.Target.ID;
        if (10 == currentTargetId)
        {
            errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ORA_V80, containers);
            currentTargetId = 9;
        }
        else if (11 == currentTargetId)
        {
            errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ORA_V90, containers);
            currentTargetId = 10;
        }
        else
        {
            errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ORA_V70, containers);
            currentTargetId = 8;
        }
        
        // The service is built from the adjusted id, not the wizard's raw target value.
        ora80DB = new Ora80DatabaseService(this.connectionString, this.catalogName, currentTargetId, errorHandler);
        
        // These flags decide which kinds of object are loaded and added later: triggers, stored
        // procedures, views, and index constraints (checked in addConstraint).
        ora80DB.HasTrigger = ReverseEngineeringWizardInteraction.Target.hasTrigger();
        ora80DB.HasStoredProcedure = ReverseEngineeringWizardInteraction.Target.hasStoredProcedure();
        ora80DB.HasView = ReverseEngineeringWizardInteraction.Target.hasView();
        ora80DB.HasIndices = ReverseEngineeringWizardInteraction.Target.hasIndicesIncluded();
        // The service receives the same callback and progress value as this graph. The parser
        // wrapper below reads the callback back from the service, so these lines must run first.
        ora80DB.CallBack = this.callBack;
        ora80DB.PercentComplete = this.PercentComplete;

            // Make TypeResolver
            typeResolver = getGraphDatabase().getDatabaseDataTypeResolver();
        }
        else
        {
          return false;
        }
            
        // The parser is set up only after the service exists, because its interaction wrapper
        // needs ora80DB.CallBack.
        initializeDDLParser(getGraphDatabase());
        this.DDLParser.DdlParserInteraction = new DDLParserInteractionWrapper(getGraphDatabase(), ReverseEngineeringWizardInteraction, ora80DB.CallBack);
 
        // Reads the whole catalog into the service. Everything addSchema later enumerates comes
        // from this call.
        status = ora80DB.populatePhysicalDatabase();
        return status;
    }
    
        /*
        * load the physical database name information together with 
        * its schemas(to be modified into DATABASE physical object)
        * and all tables, 
        * add them to the graph 
        */
        public override void addSchema()
        {
            // schema stays null unless a duplicate case below assigns it; the null test then
            // creates the normally named schema.
            ISchema schema = null;
            String[] args;
            IDatabase owningDB;

      // If the graph database already holds a schema with the catalog name, a new schema with a
      // generated name is added and a warning logs both names.
      if (getGraphDatabase().containsSchema(this.catalogName))
      {
        schema = getGraphDatabase().addSchema();
        
        args = new String[2]; 
      	args[0] = this.catalogName;
      	args[1] = schema.getName();
      	errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args); 
      }
      else
      {     
          // The same happens when another database in the model already owns a schema with this
          // name.
          owningDB = findDatabaseWithSchema(this.catalogName); 
          if (owningDB != null)
          {
            schema = getGraphDatabase().addSchema();
            args = new String[2]; 
      		args[0] = this.catalogName;
      		args[1] = schema.getName();
          errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args); 
          }
        if(schema == null)	
        	schema = getGraphDatabase().addSchema(this.catalogName);
      }
      
      // Records the name actually used, which may be generated, and gives the new schema focus in
      // the owning data model.
      SchemaNameReverseEngineered = schema.getName();   
      ((IGraphFocusProvider)getGraphDatabase().getOwningDataModel()).focus((IGraphVertex)schema);
      
      //Add TableSpaces
      ArrayList tsList = ora80DB.TableSpaces;
      // Adds each tablespace the service found, skipping one the database already has and one
      // whose name equals the database's own name.
      for (int i=0;i<tsList.Count;++i)
      {
        OracleTableSpace ots = (OracleTableSpace)tsList[i];
        
        if ((!schema.OwningDatabase.containsTableSpace(ots.Name))&&
            (!(schema.OwningDatabase.getName().Equals(ots.Name))))
        {
          ITableSpace tblSp = schema.OwningDatabase.addTableSpace(ots.Name);
          if (tblSp != null)
          {
            tblSp.Default = ots.Default;
            tblSp.TableSpaceType = ots.TableSpaceDataType;
            
            String[] paths = ots.Containers;
            int[] fileSizes = ots.FileSizes;
            int[] nextSizes = ots.NextSizes;
            int[] maxSizes = ots.MaxSizes;
            
            // Each path becomes one container. Each size array holds either one value shared by
            // all paths or one value per path. Example: with 3 paths and fileSizes {100}, all
            // three containers get InitSize 100; with {100,200,300}, the second gets 200.
            if (paths != null && nextSizes != null && maxSizes != null)
            {
              for (int j=0;j<paths.Length;++j)
              {
                IContainer con = tblSp.addContainer();
                con.Device = paths[j];
                
                con.InitSize = (fileSizes.Length>1)?fileSizes[j]:fileSizes[0];
                con.ExtentSize = (nextSizes.Length>1)?nextSizes[j]:nextSizes[0];
                con.MaxSize = (maxSizes.Length>1)?maxSizes[j]:maxSizes[0];
              }
            }
          }
        }
      }
      
      // Tables are added before views and foreign keys, so every table that a view or key may name
      // already exists.
      System.Collections.IEnumerator tbcnt = ora80DB.elements();
      
      while(tbcnt.MoveNext())
      {
        OraTable o_table = (OraTable) tbcnt.Current;
        addTable(schema,o_table);
      }
      
      if(ora80DB.HasView)
      {
         System.Collections.IEnumerator view_cnt = ora80DB.elementsForViews();
      
         while(view_cnt.MoveNext())
         {
            OracleDatabaseView view = (OracleDatabaseView) view_cnt.Current;
            addView(schema,view);
         }
      }
      
      // With delay off, foreign keys are built now, after all tables and views. Otherwise they
      // stay on the stack for a later call to the public batchAddForeignKeys.
      if(!DelayForeignKeyProcessing)
        batchAddForeignKeys();

      System.Collections.IEnumerator sp_cnt = ora80DB.elementsForStoreProcedures();

      bool sppCreatedFlag = false;
      BaseStoredProcedure sp;

      // The package is created only when the first item is found. The later blocks create it only
      // if no earlier block did, so at most one package with this name is made while the flag is
      // set.
      if (sp_cnt.MoveNext())
      {
        spp = schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
        sppCreatedFlag = true;
        sp = (BaseStoredProcedure) sp_cnt.Current;
        addSP(sp);
      }

      while (sp_cnt.MoveNext())
      {
        sp = (BaseStoredProcedure) sp_cnt.Current;
        addSP(sp);
      }

      // Wrapped procedures go into the same package as plain ones.
      System.Collections.IEnumerator sp_cnt_wrapped = ora80DB.elementsForWrappedStoreProcedures();
      BaseStoredProcedure wrapped_sp;

      if (!sppCreatedFlag && sp_cnt_wrapped.MoveNext())
      {
      	spp = schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
		sppCreatedFlag = true;
        wrapped_sp = (BaseStoredProcedure) sp_cnt_wrapped.Current;
        // Only this first wrapped item is flagged here; the items in the loop below keep the flag
        // they already carry.
        wrapped_sp.isWrappedProcedure = true;
        addSP(wrapped_sp);
      }
	 
        while (sp_cnt_wrapped.MoveNext())
        {
          wrapped_sp = (BaseStoredProcedure) sp_cnt_wrapped.Current;
          addSP(wrapped_sp);
        }

      // Functions go into the same package and use addFunc, which marks wrapped ones as functions.
      System.Collections.IEnumerator sp_cnt_func = ora80DB.elementsForFunctions();
      
      BaseStoredProcedure func;

      if (!sppCreatedFlag && sp_cnt_func.MoveNext())
      {
		spp = schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
		sppCreatedFlag = true;
        func = (BaseStoredProcedure) sp_cnt_func.Current;
        addFunc(func);
      }
	 
        while (sp_cnt_func.MoveNext())
        {
          func = (BaseStoredProcedure) sp_cnt_func.Current;
          addFunc(func);
        }

      System.Collections.IEnumerator func_cnt_wrapped = ora80DB.elementsForWrappedFunctions();
      BaseStoredProcedure wrapped_func;

      if (!sppCreatedFlag && func_cnt_wrapped.MoveNext())
      {
		spp = schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
		wrapped_func = (BaseStoredProcedure) func_cnt_wrapped.Current;
        addFunc(wrapped_func);
      }

         while (func_cnt_wrapped.MoveNext())
         {
            wrapped_func = (BaseStoredProcedure) func_cnt_wrapped.Current;
            addFunc(wrapped_func);
         }
       // Add Package 
      System.Collections.IEnumerator pkgEntry = ora80DB.elementsForOraclePackages();
      // Each database package becomes its own procedure package named after it, separate from the
      // shared one above.
      if (pkgEntry != null)
      {
        while (pkgEntry.MoveNext())
        {
           IDatabasePackage package = (IDatabasePackage) pkgEntry.Current;
           IStoredProcedurePackage forPkg = schema.addStoredProcedurePackage(package.PackageName);
           
           try
           {
             // A fully wrapped package is only flagged and not parsed. If only the body is
             // wrapped, just the header is parsed. Otherwise header and body are joined into one
             // text and parsed together.
             if (package.IsPackageWrapped)
             {
               forPkg.AsPackage = true;
               forPkg.IsPackageWrapped = true;
             }
             else if (package.IsPackageBodyWrapped)
             {
               forPkg.IsPackageBodyWrapped = true;
               forPkg = ((IDdlParserOracle)DDLParser).parsePackage(package.PackageHeader, forPkg);
             }
             else
               forPkg = ((IDdlParserOracle)DDLParser).parsePackage(package.PackageHeader+package.PackageBody, forPkg);
           }
           catch (ParseException e)
           {
              // If parsing fails, forPkg still holds the package added above, so the check below
              // still marks it as a package.
              String[] param = new String[2];
      		  param[0] = package.PackageName;
      		  param[1] = package.PackageHeader + package.PackageBody + " " + e.Message;
      		  errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_SPROC_PARSE_ERROR, param); 
           }
    
           // A parser that returns null leaves nothing to mark, and the package's source text is
           // written to the log instead.
           if (forPkg != null)
             forPkg.AsPackage = true;
           else
              errorHandler.writeLogMessage(package.PackageHeader+package.PackageBody);
        }
      }
     
      // Releases the parser after all packages are processed. A parse error raised here is
      // ignored.
      try
      {
        ((IDdlParserOracle)DDLParser).removeParser();
      }
      catch (ParseException)
      {
      }
    }
                                       
    /// <summary>
    /// Adds one procedure to the shared package. A wrapped procedure is not parsed: it is added by
    /// name, flagged wrapped, and its text is stored as the body. Any other procedure is parsed
    /// into the package.
    /// </summary>
    private void addSP(BaseStoredProcedure sp)
    {
        String spText = null;
                 
        if (spp == null)
        return;
        
        spText = sp.StoredProcedureText;
        try
        {
          IStoredProcedure newSp = null;
          if (sp.isWrappedProcedure)
          {
        	newSp = spp.addStoredProcedure(sp.StoredProcedureName);
        	// The flag is set both through a lookup by name and on the returned object.
        	spp.getStoredProcedure(sp.StoredProcedureName).IsWrapped = true;
	        newSp.IsWrapped = true;
    	    newSp.ActionBody = spText;
    	  }
		  else
		  {
          	// A null result means the parser produced nothing, and the source text is logged. A
          	// ParseException is logged instead with the procedure name, its text and the message.
          	newSp = DDLParser.parseStoredProcedure(spText,spp);
          	if (newSp == null)
             errorHandler.writeLogMessage(spText);
          }
        }
        catch (ParseException e)
        {
    		String[] param = new String[2];
      		param[0] = sp.StoredProcedureName;
      		param[1] = spText + " " + e.Message;
      		errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_SPROC_PARSE_ERROR, param); 
        }
    }
    
    /// <summary>
    /// Same as addSP, but a wrapped item also gets ProcType "Function". Unwrapped functions go
    /// through the same parseStoredProcedure call as procedures.
    /// </summary>
    private void addFunc(BaseStoredProcedure func)
    {
        String funcText = null;
                 
        if (spp == null)
        return;
        
        funcText = func.StoredProcedureText;
        try
        {
          IStoredProcedure newFunc = null;
          if (func.isWrappedProcedure)
          {
        	newFunc = spp.addStoredProcedure(func.StoredProcedureName);
        	spp.getStoredProcedure(func.StoredProcedureName).IsWrapped = true;
	        newFunc.IsWrapped = true;
	        newFunc.ProcType = "Function";
    	    newFunc.ActionBody = funcText;
    	  }
		  else
		  {
          	newFunc = DDLParser.parseStoredProcedure(funcText,spp);
          	if (newFunc == null)
             errorHandler.writeLogMessage(funcText);
          }
        }
        catch (ParseException e)
        {
    		String[] param = new String[2];
      		param[0] = func.StoredProcedureName;
      		param[1] = funcText + " " + e.Message;
      		errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_SPROC_PARSE_ERROR, param); 
        }
    }
    
	/**
	 * Loads the given OraTable with its columns, constraints and triggers
	 * into the supplied schema
	 *
	 * @param dm_schema	the schema which owns the table
	 * @param table the table read from the database
	 * @return the table in the schema
	 */
    
    private ITable addTable(ISchema dm_schema, OraTable table)
    {
        // Loads a table together with its tablespace link, columns, constraints and triggers.
        ITable dm_table = null;
           
        String name = table.name;
        String comments = table.comments;
        String[] args = new String[1];
        
	    args[0] = name;
	    // A duplicate name returns the table already in the schema, with a warning. None of this
	    // table's columns, constraints or triggers are loaded.
	    if (dm_schema.containsTable(name))
	    {
	      dm_table = dm_schema.getTable(name);
	      errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_TE, args);
	      return dm_table;
	    }
       
      	dm_table = dm_schema.addTable(name);
      	
      	OracleTableSpace ts = table.TableSpace;
      	ITableSpace tblSp = null;
      	
      	// The else below belongs to the inner test. A new tablespace is created and linked only
      	// when it is not yet in the database and its name differs from the database name. If the
      	// tablespace already exists, the existing one is linked. If the name equals the database
      	// name, no tablespace is linked.
      	if (ts != null)
      	if (!dm_schema.OwningDatabase.containsTableSpace(ts.Name))
      	{
      	  if (!(dm_schema.OwningDatabase.getName().Equals(ts.Name)))
      	  {
            tblSp = dm_schema.OwningDatabase.addTableSpace(ts.Name);
            if (tblSp != null)
            dm_table.AssociatedTableSpace = tblSp;
            
            if (tblSp != null)
            {
              tblSp.Default = ts.Default;
              tblSp.TableSpaceType = ts.TableSpaceDataType;
              
              String[] paths = ts.Containers;
              int[] fileSizes = ts.FileSizes;
              int[] nextSizes = ts.NextSizes;
              int[] maxSizes = ts.MaxSizes;
              
              if (paths != null && nextSizes != null && maxSizes != null)
              {
                for (int i=0;i<paths.Length;++i)
                {
                  IContainer con = tblSp.addContainer();
                  con.Device = paths[i];
                  
                  // Same size rule as in addSchema: either one value shared by every container or
                  // one value per path.
                  con.InitSize = (fileSizes.Length>1)?fileSizes[i]:fileSizes[0];
                  con.ExtentSize = (nextSizes.Length>1)?nextSizes[i]:nextSizes[0];
                  con.MaxSize = (maxSizes.Length>1)?maxSizes[i]:maxSizes[0];
                }
              }
            }
          }
        }
        else
        {
      	  tblSp = dm_schema.OwningDatabase.getTableSpace(ts.Name);
      	  if (tblSp != null)
            dm_table.AssociatedTableSpace = tblSp;
        }
        
        errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_TBL, args);
        
        if (comments != null) dm_table.setComment(comments);
	           
        //Load Columns First
   	    for(int i = 0; i<table.vColumnList.Count; i++)
        {
          OraColumn colm = table.getColumn(i);
          this.addColumn(dm_table,colm);
        }
        
        //Load Constraints
        System.Collections.IEnumerator col_cnt = table.elementsConstraintsList();
  
        while(col_cnt.MoveNext())
        {
          OraConstraint o_con = (OraConstraint) col_cnt.Current;
          this.addConstraint(dm_table,o_con);
        }
        
        // Index constraints come after the other constraints, from a separate list.
        col_cnt = table.elementsIndexConstraintsList();
        while(col_cnt.MoveNext())
        {
          OraConstraint o_con = (OraConstraint) col_cnt.Current;
          this.addConstraint(dm_table,o_con);
        }
        
        if(table.hasTrigger)
        {
          // For triggers
          System.Collections.Hashtable triggers = table.TriggerList;
	
	          // Triggers are taken from the table's Hashtable, so their order is not defined. Each
	          // is parsed against the schema, not the table.
	          System.Collections.IEnumerator keys = triggers.Values.GetEnumerator();
          while(keys.MoveNext())
		  {
        		BaseTrigger trig = (BaseTrigger) keys.Current;
        		try
        		{
          			ITrigger trigg = null;
          			trigg = DDLParser.parseTrigger(trig.TriggerText,dm_schema);
          			if (trigg == null)
          				errorHandler.writeLogMessage(trig.TriggerText);
          		}
          		catch (ParseException)
          		{
            		// A failed trigger is logged with the trigger name, the table name and the
            		// trigger text, and loading continues.
            		String[] param = new String[3];
      				param[0] = trig.TriggerName;
      				param[1] = name;
      				param[2] = trig.TriggerText;
      				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR, param); 
          		}
          }
        }
                
        return dm_table;
     }
     
    /// <summary>
    /// Adds one column and sets its nullability, native type and default.
    /// </summary>
    private IColumn addColumn(ITable dm_table,OraColumn column)
    {

      String col_name = column.name;

      IColumn dm_column = dm_table.addColumn(col_name);

      String comments = column.comments;
      if (comments != null) dm_column.setComment(comments);

      // A computed column stores only its expression and is set nullable. It returns before any
      // type or default is set.
      if (column.is_derived)//Computed Columns
      {
        dm_column.setAsDerived(column.ComputedExpression);
        dm_column.Nullable = true;
        return dm_column;
      }

      if (column.isNullable)
        dm_column.setAsNullable();
      else
        dm_column.setAsNotNullable();

      //Setup type here.
      INativeDataType dataType = null;

      //FOR FLOAT, NUMBER, CHAR, NCHAR, NVARCHAR2, VARCHAR2
      //use Precision; for FLOAT scale should be zero as default
      if (column.Precision!=0)
      if (column.NativeDBTypeString.Equals("FLOAT"))
      	dataType = typeResolver.createNativeDataType(column.NativeDBTypeString,column.Precision,0);
      else
        if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString)!=-1)
        	dataType = typeResolver.createNativeDataType(column.NativeDBTypeString,column.Precision,column.Scale);
        else
        	dataType = typeResolver.createNativeDataType(column.NativeDBTypeString);
      else
      //native column type is not numeric with precision and scale
       	if (column.MaxCharLen>0) 
       		dataType = typeResolver.createNativeDataType(column.NativeDBTypeString,column.MaxCharLen);
        else
        	//explicitly specify NUMBER precision if missing, default value is 38
			if (column.NativeDBTypeString.Equals("NUMBER")&&(column.Precision==0))
			{
			    // A NUMBER with no precision and no length is given precision 38 and scale 0.
			    column.NativeDBTypeString = "NUMBER";
				dataType = typeResolver.createNativeDataType(column.NativeDBTypeString, 38, 0);
			}
			else
				dataType = typeResolver.createNativeDataType(column.NativeDBTypeString);
      
      dm_column.NativeDataType = dataType;

      //OraColumn DefaultType and INativeDataType DefaultType are different.
      switch (column.DefaultType)
      {
        case ColumnDefaultType.NULL:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.NULL;
          break;
        case ColumnDefaultType.EMPTY_STR:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.EXPRESSION;
          break;
        case ColumnDefaultType.CURRENT_TIMESTAMP:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.CURRENTTIME;
          break;
        case ColumnDefaultType.CURRENT_USER:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.CURRENTUSER;
          break;
        case ColumnDefaultType.NONE:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.NOT_SPECIFIED;
          break;
        case ColumnDefaultType.NUMBER:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.INT;
          dm_column.DefaultValue = column.DefaultValue;
          break;
        case ColumnDefaultType.STRING:
          dm_column.DefaultValueType = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DefaultValueType.STRING;
          dm_column.DefaultValue = column.DefaultValue;
          break;
      }

      return dm_column;
 }
 
 	//add support for complex views 
 	private IView addView(ISchema dm_schema, OracleDatabaseView dbView)
 	{
 		IView dm_view = null;
 		String dbViewStr = dbView.ViewSQLDefinition;
 		
 		try//try to parse the view string
 		{ 	        	
 		    // If the schema returns no view, the method returns null before triggers are parsed or
 		    // the view is logged.
 		    dm_view = dm_schema.addView(dbView.ViewName);
	    	if (dm_view == null)
    	        return dm_view;
            // A parse failure is logged with the view name, its SQL and the message. The view
            // stays in the schema and its triggers are still processed.
            DDLParser.loadView(dm_view,dbViewStr);
			                   
        }
        catch (ParseException e)
        {
    		String[] param = new String[2];
      		param[0] = dbView.ViewName;
      		param[1] = dbViewStr + " " + e.Message;
      		errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_VIEW_PARSE_ERROR, param); 
        }
        
        //here we load one view's triggers
        ArrayList trgs = dbView.TriggerList;
        // A null trigger list means the view has no triggers to load.
        if (trgs!=null)
        for(int i = 0; i<trgs.Count; i++)
        {
        	    BaseTrigger trig = (BaseTrigger)trgs[i];
        		try
        		{
          			ITrigger trigg = null;
          			trigg = DDLParser.parseTrigger(trig.TriggerText,dm_schema);
          			if (trigg == null)
          				errorHandler.writeLogMessage(trig.TriggerText);
          		}
          		catch (ParseException)
          		{
            		String[] param = new String[3];
      				param[0] = trig.TriggerName;
      				param[1] = dbView.ViewName;
      				param[2] = trig.TriggerText;
      				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR, param); 
          		}
        }
        
        String[] param2 = new String[1];
      		param2[0] = dbView.ViewName;
      		errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_VIEW, param2); 
	
        return dm_view;
 	}

		//Construct the diff types of constraints. Return null, if error occurr.
    private IConstraint addConstraint(ITable dm_table,OraConstraint constraint)
    {
        switch (constraint.Type)
        {
          //IMPORTANT: Foreign key is created at last.
          case OraConstraint_Fields.FOREIGN_KEY:
          	// The foreign key only records this table and its constraint here. batchAddForeignKeys
          	// builds it later, once the parent table can be found.
          	ForeignKeyStackElement fkElement;
          	fkElement = new ForeignKeyStackElement(this, dm_table, constraint);
            SupportClass.StackPush(foreignKeyStack, fkElement);
            return null;
          case OraConstraint_Fields.PRIMARY_KEY:
            return this.addPrimaryKeyConstraint(dm_table, constraint);
          case OraConstraint_Fields.UNIQUE:
            return this.addUniqueConstraint(dm_table, constraint);
          case OraConstraint_Fields.CHECK:
            return this.addCheckConstraint(dm_table, constraint);
          case OraConstraint_Fields.INDEX:
            // Index constraints are created only when the wizard asked for indices.
            if (ora80DB.HasIndices)
            	return this.addIndexConstraint(dm_table,constraint);
            else 
            	return null;
        }
        return null;
    }

    /// <summary>
    /// The key is created only if every column resolves on the table; one missing column returns
    /// null and nothing is added.
    /// </summary>
    private IPrimaryKeyConstraint addPrimaryKeyConstraint(ITable dm_table,OraConstraint constraint)
    {
        String pk_name = constraint.Name;

        String comment = constraint.Comment;

        int columnCount = constraint.vColumnList.Count;

        IColumn[] columns = new IColumn[columnCount];

        bool id_iotType = false;
        // The last positive PCTThreshold among the columns becomes the fill factor. Example:
        // thresholds 0, 20, 0 give 20; all zeros give 0.
        int pct=0;
        
        for (int i = 0; i < columnCount; i++)
        {
          OraColumn col =constraint.getConstraintColumn(i);
          // If any column is flagged as index-organized, the key's index is made clustered.
          if (col.IOTIndexType) id_iotType = true;
          
          if (col.PCTThreshold > 0)
          	pct = col.PCTThreshold;
          
          columns[i] = dm_table.getColumn(col.Name);
          if (columns[i] == null)
            return null;
        }

        IPrimaryKeyConstraint dm_primaryKey = dm_table.addPrimaryKeyConstraint(pk_name,columns);

        if (comment != null) dm_primaryKey.setComment(comment);

        if (constraint.Deferrable)
          dm_primaryKey.setAsDeferrable();
        else
          dm_primaryKey.setAsNonDeferrable();

        // A Deferred value of 0 means not initially deferred; any other value means initially
        // deferred.
        if (constraint.Deferred == 0)
          dm_primaryKey.setAsNotInitiallyDeferred();
        else
          dm_primaryKey.setAsInitiallyDeferred();

        if (id_iotType)
        {
        	// If the table already has a clustered index, the error is ignored and the key is kept
        	// unclustered.
        	try
        	{
          	dm_primaryKey.setIndexAsClustered();
        	}
        	catch (ClusteredIndexConstraintAlreadyExistsException)
        	{
        	}
        }
        
        dm_primaryKey.IndexFillFactor = pct;
        return dm_primaryKey;
    }

    /// <summary>
    /// Works like addPrimaryKeyConstraint, but it also returns null for an unnamed constraint. It
    /// checks for missing columns only after all lookups are done.
    /// </summary>
    private IUniqueKeyConstraint addUniqueConstraint(ITable dm_table,OraConstraint constraint)
    {

        String uk_name = constraint.Name;

        String comment = constraint.Comment;

        int columnCount = constraint.vColumnList.Count;

        IColumn[] columns = new IColumn[columnCount];

        bool id_iotType = false;
        int pct=0;
        for (int i = 0; i < columnCount; i++)
        {
          OraColumn col =constraint.getConstraintColumn(i);
          if (col.IOTIndexType) id_iotType = true;
          if (col.PCTThreshold > 0)
          	pct = col.PCTThreshold;
          	
          columns[i] = dm_table.getColumn(col.Name);
        }

        if (uk_name == null)
          return null;

        for (int i = 0; i < columns.Length; i++)
          if (columns[i] == null)
            return null;

        IUniqueKeyConstraint dm_uk = dm_table.addUniqueKeyConstraint(uk_name,columns);

        if (comment != null) dm_uk.setComment(comment);

        if (constraint.Deferrable)
          dm_uk.setAsDeferrable();
        else
          dm_uk.setAsNonDeferrable();

        if (constraint.Deferred == 0)
          dm_uk.setAsNotInitiallyDeferred();
        else
          dm_uk.setAsInitiallyDeferred();

        if (id_iotType)
        {
        	try
        	{	
          	dm_uk.setIndexAsClustered();
        	}
        	catch (ClusteredIndexConstraintAlreadyExistsException)
        	{
        	}
        } 
        
        dm_uk.IndexFillFactor = pct;
        return dm_uk;
    }

    /// <summary>
    /// Works like the key methods, but it also logs a missing column by name and sets IndexUnique
    /// when any column is flagged unique.
    /// </summary>
    private IIndexConstraint addIndexConstraint(ITable dm_table,OraConstraint constraint)
    {

        String index_name = constraint.Name;

        String comment = constraint.Comment;

        int columnCount = constraint.vColumnList.Count;

        IColumn[] columns = new IColumn[columnCount];

        bool id_iotType = false;
        bool id_UniqueIndexType = false;
        int pct=0;

        for (int i = 0; i < columnCount; i++)
        {
          OraColumn col =constraint.getConstraintColumn(i);
          if (col.IOTIndexType) id_iotType = true;
          if (col.PCTThreshold>0) pct = col.PCTThreshold;
          if (col.IsUnique) id_UniqueIndexType = true;
          
          columns[i] = dm_table.getColumn(col.Name);

          if (columns[i] == null)
          {
          	errorHandler.writeLogMessage("No column: "+col.Name+" in table "+dm_table.getName());
            return null;
          }
        }

        IIndexConstraint dm_index = dm_table.addIndexConstraint(index_name,columns);

        if (comment != null) dm_index.setComment(comment);

        if (constraint.Deferrable)
          dm_index.setAsDeferrable();
        else
          dm_index.setAsNonDeferrable();

        if (constraint.Deferred == 0)
          dm_index.setAsNotInitiallyDeferred();
        else
          dm_index.setAsInitiallyDeferred();

        if (id_iotType)
        {
        	try
        	{
          	dm_index.setIndexAsClustered();
        	}
        	catch (ClusteredIndexConstraintAlreadyExistsException)
        	{
        	}
        } 
        
        dm_index.IndexFillFactor = pct;
        dm_index.IndexUnique = id_UniqueIndexType;
        return dm_index;
    }

    /// <summary>
    /// The check constraint is always added. If its expression cannot be parsed, the error is
    /// ignored and the constraint is kept without a condition.
    /// </summary>
    private ICheckConstraint addCheckConstraint(ITable dm_table,OraConstraint constraint)
    {

        String ck_name = constraint.Name;

        String comment = constraint.Comment;

        ICheckConstraint dm_check = dm_table.addCheckConstraint(ck_name);
        if (comment != null) dm_check.setComment(comment);
        
        try
        {
        if (constraint.expression != null)
          dm_check.InvariantCondition=constraint.expression;
        }catch (InvariantConditionParseException)
        {}

        if (constraint.Deferrable)
          dm_check.setAsDeferrable();
        else
          dm_check.setAsNonDeferrable();

        if (constraint.Deferred == 0)
          dm_check.setAsNotInitiallyDeferred();
        else
          dm_check.setAsInitiallyDeferred();

        return dm_check;
    }

    //Create the foreign key constraints collected on the stack.
    public override void batchAddForeignKeys()
    {
      while (foreignKeyStack.Count != 0)
      {
        ForeignKeyStackElement fkElement; 
        fkElement = (ForeignKeyStackElement)foreignKeyStack.Pop();
      	addForeignKeyConstraint(fkElement.table, fkElement.constraint);
      }
    }

    //Create the foreign key constraint.  Return null, if error occur.
    private IConstraint addForeignKeyConstraint(ITable dm_table,OraConstraint constraint)
    {
        //Get some basic info.
        String fk_name = constraint.Name;
        // Builds the foreign key for each stored relationship between the child table and its
        // parent. The result is not used by batchAddForeignKeys.
        String comment = constraint.Comment;
        String parent_table_name = constraint.ParentTableName;
        String parent_table_owner = constraint.ParentTableOwner;

        // The owner is taken from the first column's table name. With no columns it stays null.
        String owner = null;
        int columnCount = constraint.vColumnList.Count;

        IColumn[] dm_fkColumns = new IColumn[columnCount];

        for (int i = 0; i < columnCount; i++)
        {
          //These columns belong to the child table.

          OraColumn o_column = constraint.getConstraintColumn(i);
          dm_fkColumns[i] = dm_table.getColumn(o_column.Name);

          // Only the first column sets the owner used to look up relationship names.
          if (i == 0) owner = o_column.TableName;

        }

        // Relationship names come from the service's schema data, looked up by parent table name
        // and child owner.
        String[] relationship_names = ora80DB.ora80Schema.getRelationshipNames(parent_table_name,owner);
        ISchema parentSchema = dm_table.getOwningSchema().OwningDatabase.getSchema(parent_table_owner);
    
    // A missing parent schema or parent table is logged with five values and ends the method
    // without a key. The two messages list owner and table name in opposite order.
    if (parentSchema == null)
    {
      if (errorHandler != null)
      {
        String[] param = new String[5];
        param[0] = parent_table_owner;
        param[1] = parent_table_name;
        param[2] = fk_name;
        param[3] = owner;
        param[4] = dm_table.getOwningSchema().getName();
        errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_PARENT_TABLE_SCHEMA_NOTFOUND,param); 
      }
      return null;
    }
    
    ITable dm_ref_table = parentSchema.getTable(parent_table_name);
    
    if (dm_ref_table == null)
    {
      if (errorHandler != null)
      {
        String[] param = new String[5];
        param[0] = parent_table_name;
        param[1] = parent_table_owner;
        param[2] = fk_name;
        param[3] = owner;
        param[4] = dm_table.getOwningSchema().getName();
        errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_PARENT_TABLE_NOTFOUND,param); 
      }
      return null;
    }
    // The traversal below finds a unique or index constraint based on the Referenced Primary Key Constraint.  Typically it will be unique.
    //And traverse each relationship between two tables.
    for (int i = 0; i < relationship_names.Length; i++)
    {

          int deleteRule = Consts_Fields.NO_ACTION;
          int updateRule = Consts_Fields.NO_ACTION;

          //Try to find the right reference
          String[] ref_column_names = ora80DB.ora80Schema.getPrimaryKeyColumnsForRelationship(relationship_names[i]);
          // The referenced columns must all exist on the parent table. One missing column returns
          // null, which also skips any relationships not yet processed.
          IColumn[] ref_columns = new IColumn[ref_column_names.Length];

          for (int j =0; j < ref_column_names.Length; ++j)
          {
            ref_columns[j] = dm_ref_table.getColumn(ref_column_names[j]);
            if (ref_columns[j] == null)
              return null;
          }

          // The parent needs a unique constraint on exactly these columns. If there is none, a
          // unique index on them is turned into a unique key constraint with the index's name, and
          // the index is removed. If no unique index exists, or a unique key with that name
          // already exists, the method returns.
          IUniqueConstraint dm_ref_pk = dm_ref_table.getUniqueConstraint(ref_columns);

          if (dm_ref_pk == null)
          {//Trying to find an index constraint that is unique, and convert it into unique constraint.
            IIndexConstraint ref_uniqueIndex = dm_ref_table.getIndexConstraint(ref_columns);
            if (ref_uniqueIndex != null && ref_uniqueIndex.IndexUnique)
            {
              if (dm_ref_table.containsUniqueKeyConstraint(ref_uniqueIndex.getName()))
                return null;//a constraint having the same name already exists

              dm_ref_pk = dm_ref_table.addUniqueKeyConstraint(ref_uniqueIndex.getName(),ref_columns);

              if (dm_ref_pk!=null)//if generating unique cons. is sucessful revmove the index
                ref_uniqueIndex.removeFromTable();
            }
            else
              return null;
          }

          // Every relationship in the loop uses the same fk_name and the same child columns.
          IForeignKeyConstraint dm_fk = dm_table.addForeignKeyConstraint(fk_name,dm_ref_pk,dm_fkColumns);

          Relationship o_rel = (Relationship)ora80DB.ora80Schema.RelationShipTable[relationship_names[i]];
          deleteRule = o_rel.DeleteRule;
          updateRule = o_rel.UpdateRule;
          IRelationship dm_rel = dm_fk.getRelationship();

          String relStr = dm_rel.getComment();
          if (comment != null)
            dm_fk.setComment(comment);

          if (constraint.Deferrable)
            dm_fk.setAsDeferrable();
          else
            dm_fk.setAsNonDeferrable();

          if (constraint.Deferred == 0)
            dm_fk.setAsNotInitiallyDeferred();
          else
            dm_fk.setAsInitiallyDeferred();

          // Maps the relationship's delete and update rules onto the model. A value not listed
          // leaves that rule unchanged. In the update switch, continue moves on to the next
          // relationship.
          switch(deleteRule)
          {
            case ReferenceAction_Fields.NO_ACTION:
              dm_rel.ReferentialIntegrityDeleteRuleType = RIType.NO_ACTION;
              break;
            case ReferenceAction_Fields.NULL:
              dm_rel.ReferentialIntegrityDeleteRuleType = RIType.SET_NULL;
              break;
            case ReferenceAction_Fields.DEFAULT:
              dm_rel.ReferentialIntegrityDeleteRuleType = RIType.SET_DEFAULT;
              break;
            case ReferenceAction_Fields.CASCADE:
              dm_rel.ReferentialIntegrityDeleteRuleType = RIType.CASCADE;
              break;
            case ReferenceAction_Fields.RESTRICT:
              dm_rel.ReferentialIntegrityDeleteRuleType = RIType.RESTRICT;
              break;
          }

          switch (updateRule)
          {
            case ReferenceAction_Fields.NO_ACTION:
              dm_rel.ReferentialIntegrityUpdateRuleType = RIType.NO_ACTION;
              continue;
            case ReferenceAction_Fields.NULL:
              dm_rel.ReferentialIntegrityUpdateRuleType = RIType.SET_NULL;
              continue;
            case ReferenceAction_Fields.DEFAULT:
              dm_rel.ReferentialIntegrityUpdateRuleType = RIType.SET_DEFAULT;
              continue;
            case ReferenceAction_Fields.CASCADE:
              dm_rel.ReferentialIntegrityUpdateRuleType = RIType.CASCADE;
              continue;
            case ReferenceAction_Fields.RESTRICT:
              dm_rel.ReferentialIntegrityUpdateRuleType = RIType.RESTRICT;
              continue;
          }
        }
    // The method returns null on every path, including after keys were created.
    return null;
  }

  /// <summary>
  /// One deferred foreign key: the child table and its constraint, taken from the stack by
  /// batchAddForeignKeys.
  /// </summary>
  private class ForeignKeyStackElement
  {
    private void InitBlock(Ora80Graph enclosingInstance)
    {
      this.enclosingInstance = enclosingInstance;
    }
    private Ora80Graph enclosingInstance;
    public Ora80Graph Enclosing_Instance
    {
      get
      {
      return enclosingInstance;
      }
      
    }
    internal ITable table;
    internal OraConstraint constraint;
    /// <summary>
    /// Stores the owning graph along with the table and constraint; the constraint is used only
    /// when the key is built.
    /// </summary>
    internal ForeignKeyStackElement(Ora80Graph enclosingInstance, ITable t, OraConstraint c)
    {
      InitBlock(enclosingInstance);
      table = t;
      constraint = c;
    }
  }
 }
}
