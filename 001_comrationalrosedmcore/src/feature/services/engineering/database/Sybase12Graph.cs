/*
 * Reverse-engineers a Sybase 12 database into the in-memory data model graph: schema, tables with
 * columns, keys, checks, indexes and triggers, then views, foreign keys and stored procedures.
 * initialize must run first, because it creates the Sybase12DatabaseServices object, copies the
 * wizard's choices onto it, sets up the DDL parser and loads the physical metadata that addSchema
 * then walks. Foreign key constraints are not built while tables are added; addConstraint pushes
 * them onto foreignKeyStack and batchAddForeignKeys drains it once every table exists, so a key
 * can refer to a table read later. Progress goes to callBack through percentComplete, which each
 * new table raises by increment.
 */
#region Imports

using System;
using System.Collections;
using System.Data.OleDb;

using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using com.rational.rose.dm.core.user.messageID;

using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

using com.rational.rose.dm.util;


#endregion

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary> * Builds the data model graph from a Sybase 12 database
	/// 
	/// </summary>
	/// <seealso cref="BaseGraphContainer">
	/// </seealso>
	public class Sybase12Graph : BaseGraphContainer
	{
		
		/// <summary>
		/// Holds the services object made in initialize; it stays null until initialize gets past
		/// its errorHandler, graphDB and catalog checks.
		/// </summary>
		virtual public Sybase12DatabaseServices Sybase12DB
		{
			get
			{
				return sybase12DB;
			}
		}

		/// <summary>
		/// Membership in this and TYPE_WITH_LENGTH is tested with String.IndexOf, so a type name
		/// counts as a member wherever it appears as a substring of the space-separated text.
		/// </summary>
		private const System.String TYPE_WITH_PS = "numeric decimal";
		private const System.String TYPE_WITH_LENGTH = "char varchar binary varbinary nchar nvarchar";
		/// <summary>
		/// Name given to the package that holds every parsed stored procedure of the schema.
		/// </summary>
		private const System.String STORED_PROCEDURE_PK_NAME = "SYBASE Stored Procedures";
		private Sybase12DatabaseServices sybase12DB= null;
		/// <summary>
		/// Created in addSchema only when at least one stored procedure exists; addSP does nothing
		/// while it is null.
		/// </summary>
		private IStoredProcedurePackage spp= null;
		/// <summary>
		/// Passes the connection string and schema name to the base class; all setup happens later
		/// in initialize.
		/// </summary>
		public Sybase12Graph(System.String connectString, System.String schemaName):base(connectString, schemaName)
		{
		}
		/// <summary>
		/// Returns false without loading anything when errorHandler or graphDB is missing, or when
		/// no catalog is named. Otherwise it returns the result of populatePhysicalDatabase, which
		/// addSchema depends on.
		/// </summary>
		public override bool initialize()
		{
			bool status = true;
			if (errorHandler != null && graphDB != null)
			{
				// A catalog is required because the services object is bound to it; its absence is
				// reported as a connection error.
				if (catalogName == null)
				{
					errorHandler.dbConnectionError(DatabaseMessageID_Fields.DB_NO_INITIAL_CATALOG);
					return false;
				}
				System.String[] data = new System.String[]{catalogName};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_SYBASE_V12, data);

				sybase12DB = new Sybase12DatabaseServices(connectionString, catalogName, 13, errorHandler);
				// HasView and HasIndices set here are read again in addSchema and addConstraint to
				// decide whether views and index constraints enter the graph.
				sybase12DB.HasTrigger = ReverseEngineeringWizardInteraction.Target.hasTrigger();
				sybase12DB.HasStoredProcedure = ReverseEngineeringWizardInteraction.Target.hasStoredProcedure();
				sybase12DB.HasView = ReverseEngineeringWizardInteraction.Target.hasView();
				sybase12DB.HasIndices = ReverseEngineeringWizardInteraction.Target.hasIndicesIncluded();
				sybase12DB.CallBack = callBack;
				sybase12DB.PercentComplete = PercentComplete;
				// Stored in the shared field that addColumn uses to build native data types for
				// non-domain columns.
				typeResolver = getGraphDatabase().getDatabaseDataTypeResolver();
			}
			else
				return false;

			// The parser must be ready before addSchema, because triggers, views and stored
			// procedures are all parsed through DDLParser.
			initializeDDLParser(getGraphDatabase());

			status = sybase12DB.populatePhysicalDatabase();
			return status;
		}
		/// <summary>
		/// Builds the whole schema in a fixed order: tables first, so that constraints, views and
		/// foreign keys can find their columns, then views, foreign keys, stored procedures and a
		/// final warning.
		/// </summary>
		public override void  addSchema()
		{            
			ISchema dm_schema = null;            
			// When the schema name already exists in this graph database or in another one, a
			// schema is added under a name chosen by the graph database, and both names are logged
			// as a duplicate warning.
			if (getGraphDatabase().containsSchema(getSchemaName()))
			{
				dm_schema = getGraphDatabase().addSchema();
				System.String[] data = new System.String[]{getSchemaName(), dm_schema.getName()};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, data);
			}
			else
			{
				IDatabase target_database = this.findDatabaseWithSchema(this.getSchemaName());
				if (target_database != null)
				{
					dm_schema = getGraphDatabase().addSchema();
					System.String[] data = new System.String[]{getSchemaName(), dm_schema.getName()};
					errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, data);
				}

				// Only when no clash was found is the schema added under its real name.
				if (dm_schema == null)
					dm_schema = getGraphDatabase().addSchema(getSchemaName());
			}
			
			// Recorded because addForeignKeyConstraint looks up referenced tables in the schema of
			// this name, which can differ from getSchemaName after a clash.
			SchemaNameReverseEngineered = dm_schema.getName();
			IGraphFocusProvider focusProvider = (IGraphFocusProvider) getGraphDatabase().getOwningDataModel();
			focusProvider.focus(dm_schema);

			IEnumerator e = sybase12DB.elements();
			// Spreads 29 progress points over the tables with integer division: 10 tables give 2
			// points each, while 40 tables give 0, so progress does not move. An empty list leaves
			// increment unchanged and avoids dividing by zero.
			if (sybase12DB.size() > 0)
				increment = (Int16)29 / sybase12DB.size();
			
			while (e.MoveNext())
			{
				// Each element is an SSTable; addTable adds its columns, constraints and triggers
				// in one pass.
				SSTable table = (SSTable) e.Current;
				addTable(dm_schema, table);
			}
			
			if (sybase12DB.HasView)
			{
				IEnumerator eView = sybase12DB.elementsForViews();	
				while (eView.MoveNext())
				{
					SQLSybaseDatabaseView dbView = (SQLSybaseDatabaseView) eView.Current;
					addView(dm_schema, dbView);
				}
			}
			// Runs after all tables and views are added so that every referenced table exists.
			// When DelayForeignKeyProcessing is set, the stack stays filled until
			// batchAddForeignKeys is called from elsewhere.
			if (!DelayForeignKeyProcessing)
			{
				batchAddForeignKeys();
			}
			
			IEnumerator enumStoredProcedure = sybase12DB.elementsForStoreProcedures();
			// The first MoveNext decides whether the package is created at all, so an empty list
			// adds no empty package. The element it reads is handled here, because the loop below
			// continues from the second one.
			if (enumStoredProcedure.MoveNext())
			{
				spp = dm_schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
				BaseStoredProcedure sp = (BaseStoredProcedure) enumStoredProcedure.Current;
				addSP(sp);
			}
			
			while (enumStoredProcedure.MoveNext())
			{
				BaseStoredProcedure sp = (BaseStoredProcedure) enumStoredProcedure.Current;
				addSP(sp);
			}

			if (callBack != null)
			{
				if (needToGenerateWarning)
					callBack.updateWithMessage(79, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_LOG, null);
			}
		}

		/// <summary>
		/// Parses one stored procedure's source into the package held in spp. A parse failure is
		/// logged with the procedure name, its text and the parser message and does not stop the
		/// import. Other exceptions are not caught.
		/// </summary>
		private void addSP(BaseStoredProcedure sp)
		{
			if (spp == null)
				return;

			System.String spText = sp.StoredProcedureText;

			try
			{
				IStoredProcedure parsedSp = null;
				parsedSp = DDLParser.parseStoredProcedure(spText, spp);
			}
			catch (ParseException p)
			{
				System.String[] data = {sp.StoredProcedureName, spText + " " + p.Message};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_SPROC_PARSE_ERROR, data);
			}
		}
		/// <summary>
		/// A table name already in the schema is logged as a warning and the existing table is
		/// returned unchanged, with no columns, constraints or triggers added and no progress step.
		/// </summary>
		private ITable addTable(ISchema dm_schema, SSTable table)
		{
			ITable dm_table = null;
			System.String tableName = table.name;
            System.String tableComment = table.comments;
			System.String[] data = {tableName};
			if (dm_schema.containsTable(tableName))
			{
				dm_table = dm_schema.getTable(tableName);
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_TE, data);
				return dm_table;
			}
			
			dm_table = dm_schema.addTable(tableName);
			errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_TBL, data);
			if (tableComment != null)
                dm_table.setComment(tableComment);
			
			//walk thru columns
			int numColumns = table.vColumnList.Count;
			// Columns go in first because every constraint method looks its columns up on dm_table
			// by name.
			for (int i = 0; i < numColumns; i++)
			{
				SSColumn column = table.getColumn(i);
				addColumn(dm_table, column);
			}
			
			//walk thru the constraints
			for (IEnumerator enumConstraint = table.elementsConstraintsList(); enumConstraint.MoveNext(); )
			{
				SSConstraint dbconstraint = (SSConstraint) enumConstraint.Current;
				addConstraint(dm_table, dbconstraint);
			}
			
			//index constraint
			for (IEnumerator enumIndexConstraintList = table.elementsIndexConstraintsList(); enumIndexConstraintList.MoveNext(); )
			{
				SSConstraint constraint = (SSConstraint) enumIndexConstraintList.Current;				
				addConstraint(dm_table, constraint);
				
			}
			
			//walk thru the triggers
			if (table.hasTrigger)
			{
				Hashtable triggerList = table.TriggerList;
				// Triggers are taken from the Hashtable's values, so their order does not follow
				// the database.
				IEnumerator i = triggerList.Values.GetEnumerator();
				while (i.MoveNext())
				{
					BaseTrigger dbTrigger = (BaseTrigger) i.Current;
					try
					{
						ITrigger parsedTrigger = null;
						// Each trigger is parsed against the schema rather than the table. A
						// failure logs the trigger name, table name and text, then the parser
						// message as a second entry.
						parsedTrigger = DDLParser.parseTrigger(dbTrigger.TriggerText, dm_schema);
					}
					catch (ParseException p)
					{
						System.String[] data2 = {dbTrigger.TriggerName, tableName, dbTrigger.TriggerText};
						errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR, data2);
						errorHandler.writeLogMessage(p.Message);
					}
				}
			}
			String[] data2_new = new System.String[]{table.name};			
			if (callBack != null)
			{
				// Progress moves only for tables that were actually added, by the step computed in
				// addSchema.
				percentComplete += (Int16)increment;
				callBack.updateWithMessage(percentComplete, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDTABLE, data2_new);
			}

			return dm_table;
		}
		
		/// <summary>
		/// A computed column gets its expression, is marked nullable and returns without a type,
		/// identity or default.
		/// </summary>
		private IColumn addColumn(ITable dm_table, SSColumn column)
		{
			System.String name = column.name;
			IColumn dm_column = dm_table.addColumn(name);
			
			System.String comments = column.comments;
			if (comments != null)
				dm_column.setComment(comments);
			
			if (column.is_derived)
			{
				dm_column.setAsDerived(column.ComputedExpression);
				dm_column.Nullable = true;
				return dm_column;
			}
			else
			{
				INativeDataType nativeDataType = null;
                // A column with a domain name takes its type from a domain, and it skips the
                // native type, identity, nullability and default settings below.
                if (column.DomainName != null)
                {
                    // The domain package is named after the schema name plus the suffix and is
                    // created on first use. If it is already bound to a domain, the exception is
                    // turned into an InvalidOperationException.
                    IDomainPackage dp = getGraphDatabase().getOwningDataModel().getDomainPackage(getSchemaName() + DOMAINPACKAGE_SURFIX);
                    if (dp == null)
                    {
                        dp = getGraphDatabase().getOwningDataModel().addDomainPackage(getSchemaName() + DOMAINPACKAGE_SURFIX);
                        try
                        {
                            dp.DBMS = 5;
                        }
                        catch (DomainPackageAlreadyAssociatedWithDomainException)
                        {
                            throw new com.rational.rose.dm.util.InvalidOperationException(FeatureID_Fields.databaseFeature, EditingMessageID_Fields.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
                        }
                    }
                    // The domain is looked up by name and built from this column's own type and
                    // default when it is missing, so the first column naming a domain defines it.
                    IDomain d = dp.getDomain(column.DomainName);
                    if (d == null)
                    {
                        d = createDomainColumn(dp, column);    
                    }
                    dm_column.DependingOnDomain = d;
                }
                else
                {
                    // Type arguments depend on the catalog values: a nonzero precision gives
                    // float(precision) or numeric and decimal with precision and scale, while zero
                    // precision with a positive length gives a length for the character and binary
                    // types. For example, Precision 10 and Scale 2 on numeric call
                    // createNativeDataType with numeric, 10 and 2, and varchar with Precision 0
                    // and MaxCharLen 30 calls it with varchar and 30.
                    if (column.Precision != 0)
                    {
                        if (column.NativeDBTypeString.Equals("float"))
                        {
                            nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision);
                        }
                        else
                            if (TYPE_WITH_PS.IndexOf((System.String) (column.NativeDBTypeString)) != - 1)
                            {
                                nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
                            }
                            else
                            {
                                nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString);
                            }
                    }
                    else
                        if (column.MaxCharLen > 0 && TYPE_WITH_LENGTH.IndexOf((System.String) (column.NativeDBTypeString)) != - 1)
                        {
                            nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
                        }
                        else
                        {
                            nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString);
                        }

                    dm_column.NativeDataType = nativeDataType;

                    // An identity column does not get nullability or a default. When the table
                    // already has an identity column, the exception is ignored.
                    if (column.isIdentity())
                    {
                        try
                        {
                            dm_column.setAsIdentity();
                        }
                        catch (IdentityColumnAlreadyExistsException)
                        {
                        }
                    }
                    else
                    {
                        if (column.isNullable)
                            dm_column.setAsNullable();
                        else
                            dm_column.setAsNotNullable();
                        // Default codes 1, 2, 6 and 5 also copy the default text, codes 3, 4 and 0
                        // set only the type, and code 7 or any unlisted code leaves the default
                        // untouched. Code 5 stores the raw type value 7.
                        switch (column.DefaultType)
                        {

                            case (System.Int16) (1):
                                dm_column.DefaultValueType = DefaultValueType_Fields.LITERAL;
                                dm_column.DefaultValue = column.DefaultValue;
                                break;

                            case (System.Int16) (2):
                                dm_column.DefaultValueType = DefaultValueType_Fields.CONSTANT;
                                dm_column.DefaultValue = column.DefaultValue;
                                break;

                            case (System.Int16) (3):
                                dm_column.DefaultValueType = DefaultValueType_Fields.SYSTEM;
                                break;

                            case (System.Int16) (7):
                                break;

                            case (System.Int16) (4):
                                dm_column.DefaultValueType = DefaultValueType_Fields.NULL;
                                break;

                            case (System.Int16) (0):
                                dm_column.DefaultValueType = DefaultValueType_Fields.NONE;
                                break;

                            case (System.Int16) (6):
                                dm_column.DefaultValueType = DefaultValueType_Fields.MANUAL;
                                dm_column.DefaultValue = column.DefaultValue;
                                break;

                            case (System.Int16) (5):
                                dm_column.DefaultValueType = 7;
                                dm_column.DefaultValue = column.DefaultValue;
                                break;
                        }
                    }
                }
                return dm_column;
			}
		}

        /// <summary>
        /// Builds a domain from a column's catalog data. It uses the domain package's own type
        /// resolver instead of the graph's, and it sets nullability as a plain flag with no
        /// identity handling. It returns null for a null column.
        /// </summary>
        private IDomain createDomainColumn(IDomainPackage dp, SSColumn column)
        {
            IDomain dm_column = null;

            if (column == null)
                return dm_column;

            dm_column = dp.addDomain(column.DomainName);
            IDatabaseDataTypeResolver typeResolver = dm_column.OwingDomainPackage.DatabaseDataTypeResolver;

            INativeDataType nativeDataType = null;
            if (column.Precision != 0)
            {
                if (column.NativeDBTypeString.Equals("float"))
                {
                    nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision);
                }
                else
                    if (TYPE_WITH_PS.IndexOf((System.String) (column.NativeDBTypeString)) != -1)
                    {
                        nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
                    }
                    else
                    {
                        nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString);
                    }
            }
            else
                if (column.MaxCharLen > 0 && TYPE_WITH_LENGTH.IndexOf((System.String) (column.NativeDBTypeString)) != - 1)
                {
                    // The nchar and nvarchar lengths are halved here, so MaxCharLen 40 becomes
                    // length 20. addColumn passes MaxCharLen unchanged.
                    if (column.NativeDBTypeString.ToUpper().Equals("nVarChar".ToUpper()) || column.NativeDBTypeString.ToUpper().Equals("nChar".ToUpper()))
                        nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen / 2);
                    else
                        nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
                }
                else
                {
                    nativeDataType = typeResolver.createNativeDataType(column.NativeDBTypeString);
                }

            dm_column.NativeDataType = nativeDataType;

            if (column.isNullable)
                dm_column.Nullable = true;
            else
                dm_column.Nullable = false;

            // Default codes map the same way as in addColumn.
            switch (column.DefaultType)
            {

                case (System.Int16)(1):
                    dm_column.DefaultValueType = DefaultValueType_Fields.LITERAL;
                    dm_column.DefaultValue = column.DefaultValue;
                    break;

                case (System.Int16)(2):
                    dm_column.DefaultValueType = DefaultValueType_Fields.CONSTANT;
                    dm_column.DefaultValue = column.DefaultValue;
                    break;

                case (System.Int16)(3):
                    dm_column.DefaultValueType = DefaultValueType_Fields.SYSTEM;
                    break;

                case (System.Int16)(7):
                    break;

                case (System.Int16)(4):
                    dm_column.DefaultValueType = DefaultValueType_Fields.NULL;
                    break;

                case (System.Int16)(0):
                    dm_column.DefaultValueType = DefaultValueType_Fields.NONE;
                    break;

                case (System.Int16)(6):
                    dm_column.DefaultValueType = DefaultValueType_Fields.MANUAL;
                    dm_column.DefaultValue = column.DefaultValue;
                    break;

                case (System.Int16)(5):
                    dm_column.DefaultValueType = 7;
                    dm_column.DefaultValue = column.DefaultValue;
                    break;
            }
            return dm_column;
        }

		/// <summary>
		/// Adds the view's columns by name before parsing its definition, so the parser works on a
		/// view that already has its columns. A parse failure is logged, and the view is still kept
		/// and logged as added. When addView returns null, nothing is logged.
		/// </summary>
		private IView addView(ISchema dm_schema, SQLSybaseDatabaseView dbView)
		{
			IView dm_view = null;
			System.String viewDefinition = dbView.ViewSQLDefinition;
 			
			try
			{	
				dm_view = dm_schema.addView(dbView.ViewName);
				if (dm_view == null)
					return dm_view;

				IEnumerator enumerate1 = dbView.ViewColumnNames;
				while (enumerate1.MoveNext())
				{
					System.String name = (System.String) enumerate1.Current;
					dm_view.addColumn(name);
				}

				DDLParser.loadView(dm_view, viewDefinition);
			}
			catch (ParseException p)
			{
				System.String[] data = {dbView.ViewName, viewDefinition + " " + p.Message};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_VIEW_PARSE_ERROR, data);
			}
			
			System.String[] data2 = new System.String[]{dbView.ViewName};
			errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_VIEW, data2);
			return dm_view;
		}
		
		/// <summary>
		/// Foreign keys are deferred onto the stack and return null. Primary, unique and check
		/// constraints are added at once. Index constraints are added only when HasIndices is set,
		/// and any other type returns null.
		/// </summary>
		private IConstraint addConstraint(ITable dm_table, SSConstraint constraint)
		{
			switch (constraint.Type)
			{
				//foreign key constraint
				case SSConstraint_Fields.FK_CONS: 
                    // The table travels with the constraint because the key is resolved later,
                    // when this table is no longer at hand.
                    SupportClass.StackPush(foreignKeyStack, new ForeignKeyStackElement(this, dm_table, constraint));
					return null;
				
				//primary key constraint
				case SSConstraint_Fields.PK_CONS: 
					return addPrimaryKeyConstraint(dm_table, constraint);
				
				//unique constraint
				case SSConstraint_Fields.UNIQUE_CONS: 
					return addUniqueConstraint(dm_table, constraint);				
				
				//check constraint
				case SSConstraint_Fields.CHECK_CONS: 
					return addCheckConstraint(dm_table, constraint);				

				//index constraint
				case SSConstraint_Fields.IDX_CONS: 
					if (sybase12DB.HasIndices)
						return addIndexConstraint(dm_table, constraint);
					break;
			}
			return null;
		}
		
		//primary key constraint
		private IPrimaryKeyConstraint addPrimaryKeyConstraint(ITable dm_table, SSConstraint constraint)
		{			
			// Returns null when the constraint has no name or any of its columns is not in the
			// table. With no columns nothing is added and null is returned.
			System.String name = constraint.Name;
			System.String comment = constraint.Comment;
			int size = constraint.vColumnList.Count;
			IColumn[] dm_columns = new IColumn[size];
			bool clustered = false;
			bool fillFactor = false;
			int ff = 0;
			
			// Flags gather over all columns: one clustered column marks the index clustered, and
			// the last positive fill factor wins, so 0, 80 and 70 give 70.
			for (int i = 0; i < size; i++)
			{
				SSColumn column = constraint.getConstraintColumn(i);
				
				if (column.Clustered)
					clustered = true;
				
				if (column.FillFactor > 0)
				{
					fillFactor = true;
					ff = column.FillFactor;
				}
				dm_columns[i] = dm_table.getColumn(column.Name);
			}
			
			IPrimaryKeyConstraint dm_constraint = null;
			if (size > 0)
			{				
				if (name == null)
					return null;
			
				for (int i = 0; i < dm_columns.Length; i++)
					if (dm_columns[i] == null)
						return null;
				
				dm_constraint = dm_table.addPrimaryKeyConstraint(name, dm_columns);

				if (clustered)
				{
					try
					{
						// A table that already has a clustered index keeps it; the exception is
						// ignored and this key stays as added.
						dm_constraint.setIndexAsClustered();
					}
					catch (ClusteredIndexConstraintAlreadyExistsException)
					{
					}
				}
				
				if (fillFactor)
					dm_constraint.IndexFillFactor = ff;
				
				if (comment != null)
					dm_constraint.setComment(comment);
			}
			return dm_constraint;
		}
		
		//unique constraint
		private IUniqueKeyConstraint addUniqueConstraint(ITable dm_table, SSConstraint constraint)
		{			
			// Works like addPrimaryKeyConstraint, except that a missing name and an empty column
			// list return null together before any lookup check.
			System.String name = constraint.Name;
			System.String comment = constraint.Comment;
			int size = constraint.vColumnList.Count;
			IColumn[] dm_columns = new IColumn[size];
			bool clustered = false;
			bool fillFactor = false;
			int ff = 0;
			
			for (int i = 0; i < size; i++)
			{
				SSColumn column = constraint.getConstraintColumn(i);
				if (column.Clustered)
					clustered = true;
				
				if (column.FillFactor > 0)
				{
					fillFactor = true;
					ff = column.FillFactor;
				}
				dm_columns[i] = dm_table.getColumn(column.Name);
			}
			
			if ((name == null) || (dm_columns.Length == 0))
				return null;
			
			for (int i = 0; i < dm_columns.Length; i++)
				if (dm_columns[i] == null)
					return null;

			IUniqueKeyConstraint dm_constraint = dm_table.addUniqueKeyConstraint(name, dm_columns);
			if (clustered)
			{
				try
				{
					dm_constraint.setIndexAsClustered();
				}
				catch (ClusteredIndexConstraintAlreadyExistsException)
				{
				}
			}
			
			if (fillFactor)
				dm_constraint.IndexFillFactor = ff;

			if (comment != null)
				dm_constraint.setComment(comment);
			return dm_constraint;
		}
		
		//index constraint
		private IIndexConstraint addIndexConstraint(ITable dm_table, SSConstraint constraint)
		{			
			// The index is marked unique when any of its columns reports IsUnique. Clustering and
			// fill factor follow the same rules as the key methods.
			System.String name = constraint.Name;
			System.String comment = constraint.Comment;
			int size = constraint.vColumnList.Count;
			IColumn[] dm_columns = new IColumn[size];
			bool clustered = false;
			bool fillFactor = false;
			bool isUnique = false;
			int ff = 0;
			
			for (int i = 0; i < size; i++)
			{
				SSColumn column = constraint.getConstraintColumn(i);
				
				if (column.Clustered)
					clustered = true;
				
				if (column.FillFactor > 0)
				{
					fillFactor = true;
					ff = column.FillFactor;
				}
				
				if (column.IsUnique)
					isUnique = true;

				dm_columns[i] = dm_table.getColumn(column.Name);
			}
			
			IIndexConstraint dm_constraint = dm_table.addIndexConstraint(name, dm_columns);
			
			if (clustered)
			{
				try
				{
					dm_constraint.setIndexAsClustered();
				}
				catch (ClusteredIndexConstraintAlreadyExistsException)
				{
				}
			}
			
			if (fillFactor)
				dm_constraint.IndexFillFactor = ff;
			
			dm_constraint.IndexUnique = isUnique;
			
			if (comment != null)
				dm_constraint.setComment(comment);
			
			return dm_constraint;
		}
		
		//check constraint
		private ICheckConstraint addCheckConstraint(ITable dm_table, SSConstraint constraint)
		{
			// The check constraint is added even without an expression. A condition that fails to
			// parse is ignored and the constraint is still returned.
			System.String name = constraint.Name;
			System.String comment = constraint.Comment;			
			
			ICheckConstraint constraintObject = dm_table.addCheckConstraint(name);

			if (comment != null)
				constraintObject.setComment(comment);
			
			try
			{
				if (constraint.expression != null)
					constraintObject.InvariantCondition = constraint.expression;
			}
			catch (InvariantConditionParseException)
			{
			}

			return constraintObject;
		}
		
		/// <summary>
		/// Pops entries until the stack is empty, so keys are built in reverse order of discovery
		/// and a second call adds nothing.
		/// </summary>
		public override void  batchAddForeignKeys()
		{
			while (foreignKeyStack.Count != 0)
			{
                ForeignKeyStackElement fke = (ForeignKeyStackElement)foreignKeyStack.Pop();
				addForeignKeyConstraint(fke.table, fke.constraint);
			}
		}
		
		/// <summary>
		/// Builds one foreign key per relationship that the catalog reports between
		/// ParentTableName, used here as the referenced table, and the table of the first
		/// constraint column. It always returns null, and it stops at the first relationship whose
		/// key columns or target constraint cannot be resolved.
		/// </summary>
		private IConstraint addForeignKeyConstraint(ITable dm_table, SSConstraint constraint)
		{
			System.String name = constraint.Name;
			System.String comment = constraint.Comment;
			System.String foreignTableName = constraint.ParentTableName;
			System.String primaryTableName = null;
			
			int size = constraint.vColumnList.Count;
			IColumn[] dm_foreignColumns = new IColumn[size];
			
			for (int i = 0; i < size; i++)
			{
				SSColumn column = constraint.getConstraintColumn(i);
				dm_foreignColumns[i] = dm_table.getColumn(column.Name);
				if (i == 0)
					primaryTableName = column.TableName;
			}
			
			System.String[] relationshipNames = null;
			relationshipNames = sybase12DB.sybase12Schema.getRelationshipNames(foreignTableName, primaryTableName);
			
			// The referenced table is found in the schema named SchemaNameReverseEngineered, so it
			// must already have been added by addSchema.
			ITable primaryTable = dm_table.getOwningSchema().OwningDatabase.getSchema(SchemaNameReverseEngineered).getTable(foreignTableName);
			
			int deferType = SSConstraint_Fields.NO_ACTION;
			int colDeferType = SSConstraint_Fields.NO_ACTION;

			for (int r = 0; r < relationshipNames.Length; r++)
			{
				//get key names
				System.String[] keyNames = null;
				keyNames = sybase12DB.sybase12Schema.getPrimaryKeyColumnsForRelationship(relationshipNames[r]);

				deferType = SSConstraint_Fields.NO_ACTION;
				colDeferType = SSConstraint_Fields.NO_ACTION;
				
				// Any key column missing from the referenced table abandons this and all remaining
				// relationships.
				IColumn[] dm_primaryColumns = new IColumn[keyNames.Length];
				for (int i = 0; i < keyNames.Length; i++)
				{
					dm_primaryColumns[i] = primaryTable.getColumn(keyNames[i]);
					if (dm_primaryColumns[i] == null)
						return null;
				}
				
				IUniqueConstraint dm_primaryConstraint = null;
				dm_primaryConstraint = primaryTable.getUniqueConstraint(dm_primaryColumns);
				// With no matching unique constraint, a unique index on exactly these columns is
				// turned into a unique key of the same name and the index is removed. A clash with
				// an existing unique key name, or no such index, returns null.
				if (dm_primaryConstraint == null)
				{
					//try to find an  unique index which is exactly the same as the constraint
					IIndexConstraint index = primaryTable.getIndexConstraint(dm_primaryColumns);
					if (index != null && index.IndexUnique)
					{
                        if (primaryTable.containsUniqueKeyConstraint(index.getName()))
                            return null;
						dm_primaryConstraint = primaryTable.addUniqueKeyConstraint(index.getName(), dm_primaryColumns);
						if (dm_primaryConstraint != null)
							index.removeFromTable();
					}
					else
					{
						return null;
					}
				}
				
				IForeignKeyConstraint dm_constraint = dm_table.addForeignKeyConstraint(name, dm_primaryConstraint, dm_foreignColumns);
				IRelationship dm_relationship = dm_constraint.getRelationship();
				System.String relationshipComment = dm_relationship.getComment();

				if (comment != null)
					dm_constraint.setComment(comment);

				// Both rule codes are reset to SSConstraint_Fields.NO_ACTION for every
				// relationship and nothing in the loop changes them, so the update and delete
				// rules chosen depend only on that constant's value.
				switch (deferType)
				{
					case (System.Int16) 0:
						dm_relationship.ReferentialIntegrityUpdateRuleType = RIUpdateRestrictionType_Fields.CASCADE;
						break;
					
					case (System.Int16) (3):
						dm_relationship.ReferentialIntegrityUpdateRuleType = RIUpdateRestrictionType_Fields.RESTRICT;
						break;
					
					case (System.Int16) (4):
						dm_relationship.ReferentialIntegrityUpdateRuleType = RIUpdateRestrictionType_Fields.NONE;
						break;

					case (System.Int16) (2):
						dm_relationship.ReferentialIntegrityUpdateRuleType = RIUpdateRestrictionType_Fields.SET_NULL;
						break;

					case (System.Int16) (1):
						dm_relationship.ReferentialIntegrityUpdateRuleType = RIUpdateRestrictionType_Fields.SET_DEFAULT;
						break;
				}

				switch (colDeferType)
				{
					case (System.Int16) 0:
						dm_relationship.ReferentialIntegrityDeleteRuleType = RIDeleteRestrictionType_Fields.CASCADE;
						break;
					
					case (System.Int16) (3):
						dm_relationship.ReferentialIntegrityDeleteRuleType = RIDeleteRestrictionType_Fields.RESTRICT;
						break;
					
					case (System.Int16) (4):
						dm_relationship.ReferentialIntegrityDeleteRuleType = RIDeleteRestrictionType_Fields.NONE;
						break;

					case (System.Int16) (2):
						dm_relationship.ReferentialIntegrityDeleteRuleType = RIDeleteRestrictionType_Fields.SET_NULL;
						break;

					case (System.Int16) (1):
						dm_relationship.ReferentialIntegrityDeleteRuleType = RIDeleteRestrictionType_Fields.SET_DEFAULT;
						break;
				}

				dm_relationship.ReferentialIntegrityInsertRestriction = false;
			}

			return null;
		}

        /// <summary>
        /// Writes the inherited field directly.
        /// </summary>
        protected internal override void setSchemaName(System.String schemaName)
        {
            this.schemaName = schemaName;
        }

		/// <summary>
		/// Pairs a table with one of its foreign key constraints while the key waits on
		/// foreignKeyStack for batchAddForeignKeys.
		/// </summary>
		private class ForeignKeyStackElement
		{
			private void  InitBlock(Sybase12Graph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public Sybase12Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal ITable table;
			internal SSConstraint constraint;
    
			internal ForeignKeyStackElement(Sybase12Graph enclosingInstance, ITable t, SSConstraint c) 
			{
				InitBlock(enclosingInstance);
				table = t;
				constraint = c;
			}
			private Sybase12Graph enclosingInstance;
		}
	}
}
