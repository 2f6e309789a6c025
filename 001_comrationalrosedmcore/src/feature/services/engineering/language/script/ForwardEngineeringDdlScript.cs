using System;
using System.Collections;
using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using AUXTable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.AUXTable;
using IObjectConsumer = com.rational.rose.dm.util.collections.IObjectConsumer;
using IConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IConstraint;
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	/// <summary> This class is responsible for storing ddl statements that are to
	/// be applied to a database during schema generation or model to 
	/// database synchronization processes.  Statements are collected 
	/// within a hashmap structure in which the key is the unique identifier
	/// of the model data element that was "processed" to generate the 
	/// ddl statement.  
	/// </summary>
	internal class ForwardEngineeringDdlScript  : IDdlScript
	{
        /// <summary>
        /// Each list keeps its own statements in the order added. accept plays the lists back in a
        /// fixed order, whatever order the different kinds arrived in.
        /// </summary>
        protected internal System.Collections.ArrayList createDatabaseStatement;
		protected internal System.Collections.ArrayList sessionSettingStatement;
        protected internal System.Collections.ArrayList dropStoredProcedureStatements;
        protected internal System.Collections.ArrayList alterTableDropForeignKeyStatements;
        protected internal System.Collections.ArrayList dropTableStatements;
        protected internal System.Collections.ArrayList dropViewStatements;
        protected internal System.Collections.ArrayList dropDomainStatements;
        protected internal System.Collections.ArrayList dropTablespaceStatements;
		protected internal System.Collections.ArrayList createTablespaceStatements;
        protected internal System.Collections.ArrayList createDomainStatements;
        protected internal System.Collections.ArrayList createStoredProcedurePackageStatements;
        protected internal System.Collections.ArrayList createStoredProcedureStatements;
        protected internal System.Collections.ArrayList createViewStatements;
        protected internal System.Collections.ArrayList alterTableAddForeignKeyStatements;
        protected internal System.Collections.ArrayList createIndexStatements;
        protected internal System.Collections.ArrayList createTriggerStatements;
        protected internal System.Collections.ArrayList commentOnStatements;
		
		/// <summary>
		/// Create table, constraint and index statements are grouped by the table's unique
		/// identity, so each table's statements are played together. AUX tables and tables with a
		/// LIKE clause have their own maps, played after plain tables.
		/// </summary>
		protected internal StatementHashMap tableStatementMap;
		protected internal StatementHashMap auxTableStatementMap;
		protected internal StatementHashMap likeTableStatementMap;

		/// <summary>
		/// One consumer is shared across the three maps, so its count adds up to a single total.
		/// </summary>
		private int TableStatementsSize
		{
			get
			{
				TableStatementConsumer counter = new TableStatementConsumer(this);
				
				tableStatementMap.enumerate(counter);
				auxTableStatementMap.enumerate(counter);
				likeTableStatementMap.enumerate(counter);
				
				return counter.Size;
			}		
		}

		/// <summary>
		/// Recomputed on every read; the table part enumerates all three maps each time.
		/// </summary>
		public virtual int NumberOfStatements
		{
			get
			{
                return   sessionSettingStatement.Count + dropStoredProcedureStatements.Count + alterTableDropForeignKeyStatements.Count + dropViewStatements.Count + dropTableStatements.Count + dropDomainStatements.Count + dropTablespaceStatements.Count + createTablespaceStatements.Count + createDomainStatements.Count + createStoredProcedurePackageStatements.Count + createStoredProcedureStatements.Count + TableStatementsSize + createViewStatements.Count + alterTableAddForeignKeyStatements.Count + createIndexStatements.Count + createTriggerStatements.Count + commentOnStatements.Count;
			}
			
		}

        public ForwardEngineeringDdlScript()
        {
            InitBlock();
        }

        private void InitBlock()
        {
            createDatabaseStatement = new System.Collections.ArrayList(10);
            sessionSettingStatement = new System.Collections.ArrayList(10);
            dropStoredProcedureStatements = new System.Collections.ArrayList(10);
            alterTableDropForeignKeyStatements = new System.Collections.ArrayList(10);
            dropTableStatements = new System.Collections.ArrayList(10);
            dropViewStatements = new System.Collections.ArrayList(10);
            dropDomainStatements = new System.Collections.ArrayList(10);
            dropTablespaceStatements = new System.Collections.ArrayList(10);
            createTablespaceStatements = new System.Collections.ArrayList(10);
            createDomainStatements = new System.Collections.ArrayList(10);
            createStoredProcedurePackageStatements = new System.Collections.ArrayList(10);
            createStoredProcedureStatements = new System.Collections.ArrayList(10);
            createViewStatements = new System.Collections.ArrayList(10);
            alterTableAddForeignKeyStatements = new System.Collections.ArrayList(10);
            createIndexStatements = new System.Collections.ArrayList(10);
            createTriggerStatements = new System.Collections.ArrayList(10);
            commentOnStatements = new System.Collections.ArrayList(10);
            tableStatementMap = new StatementHashMap();
            auxTableStatementMap = new StatementHashMap();
            likeTableStatementMap = new StatementHashMap();
        }
		/// <summary> This method adds a table creation ddl statement to the collection.
		/// It also make temporary organization of statement in a hashtable in
		/// which the key is the associated key to the model data element that
		/// generated the DDL statement.  This organization is only temporary because
		/// when it accepts an IDdlScriptHeterogenousVisitor, it recomposes this
		/// hashtable together with a vector of the other statements collected.  This
		/// is to provide a framework that enables the reordering of statements, if
		/// necessary...
		/// </summary>
		public virtual void  addCreateTableStatement(DdlStatement statement)
		{
			string tableId = "";
			// RelatatedElement must be an ITable here, or the cast fails.
			ITable table = (ITable) statement.RelatatedElement;
            tableId = table.getUniqueIdentity().Identifier;
            // AUX is tested before LIKE, so an AUX table that also has a LIKE clause goes to the
            // AUX map.
            if (table is AUXTable)
            {
                addTableStatementToAUXLIKE(tableId, statement, true);
            }
            else if (table.HasLikeStatement())
            {
                addTableStatementToAUXLIKE(tableId, statement, false);
            }
            else if (tableStatementMap.containsKey(tableId))
            {
                // A table seen before gets the statement appended to its existing group, in
                // arrival order.
                TableStatement tableStatement = (TableStatement) tableStatementMap.get_Renamed(tableId);
                tableStatement.addTableStatement(statement);
            }
            else
            {
                TableStatement tableStatement = new TableStatement();
                tableStatement.addTableStatement(statement);
                tableStatementMap.put(tableId, tableStatement);
            }
		}
        /// <summary>
        /// Groups the statement under the create part of a table's group: in the AUX map when isAUX
        /// is true, in the LIKE map otherwise.
        /// </summary>
        private void addTableStatementToAUXLIKE(string tableId, DdlStatement statement, bool isAUX)
        {
            if (isAUX)
                if (auxTableStatementMap.containsKey(tableId))
                {
                    TableStatement tableStatement = (TableStatement)auxTableStatementMap.get_Renamed(tableId);
                    tableStatement.addTableStatement(statement);
                }
                else
                {
                    TableStatement tableStatement = new TableStatement();
                    tableStatement.addTableStatement(statement);
                    auxTableStatementMap.put(tableId, tableStatement);
                }
            else// Statement is LIKE
                if (likeTableStatementMap.containsKey(tableId))
                {
                    TableStatement tableStatement = (TableStatement)likeTableStatementMap.get_Renamed(tableId);
                    tableStatement.addTableStatement(statement);
                }
                else
                {
                    TableStatement tableStatement = new TableStatement();
                    tableStatement.addTableStatement(statement);
                    likeTableStatementMap.put(tableId, tableStatement);
                }
        }

        /// <summary>
        /// Counterpart for constraints; a group plays these after all its create statements.
        /// </summary>
        private void addConstraintStatementToAUXLIKE(string tableId, DdlStatement statement, bool isAUX)
        {
            if (isAUX)
                if (auxTableStatementMap.containsKey(tableId))
                {
                    TableStatement tableStatement = (TableStatement)auxTableStatementMap.get_Renamed(tableId);
                    tableStatement.addConstraintStatement(statement);
                }
                else
                {
                    TableStatement tableStatement = new TableStatement();
                    tableStatement.addConstraintStatement(statement);
                    auxTableStatementMap.put(tableId, tableStatement);
                }
            else// Statement is LIKE
                if (likeTableStatementMap.containsKey(tableId))
                {
                    TableStatement tableStatement = (TableStatement)likeTableStatementMap.get_Renamed(tableId);
                    tableStatement.addConstraintStatement(statement);
                }
                else
                {
                    TableStatement tableStatement = new TableStatement();
                    tableStatement.addConstraintStatement(statement);
                    likeTableStatementMap.put(tableId, tableStatement);
                }
        }

		/// <summary> This method adds a alter table add constraint ddl statement to the 
		/// collection.  It also make temporary organization of statement in a hashtable in
		/// which the key is the associated key to the model data element that
		/// generated the DDL statement.  This organization is only temporary because
		/// when it accepts an IDdlScriptHeterogenousVisitor, it recomposes this
		/// hashtable together with a vector of the other statements collected.  This
		/// is to provide a framework that enables the reordering of statements, if
		/// necessary...
		/// </summary>
		public virtual void  addAlterTableAddConstraintStatement(DdlStatement statement)
		{
			string tableId = "";
			// RelatatedElement must be an IConstraint here.
			IConstraint constraint = (IConstraint) statement.RelatatedElement;

            ITable table = constraint.OwningTable;
            // A constraint with no owning table cannot be grouped. It joins the foreign key list,
            // which runs after every table exists.
            if (table != null)
            {
                tableId = table.getUniqueIdentity().Identifier;                
                if (table is AUXTable)
                {
                    addConstraintStatementToAUXLIKE(tableId, statement, true);
                }
                else if (table.HasLikeStatement())
                {
                    addConstraintStatementToAUXLIKE(tableId, statement, false);
                }
                else if (tableStatementMap.containsKey(tableId))
                {
                    TableStatement tableStatement = (TableStatement)tableStatementMap.get_Renamed(tableId);
                    tableStatement.addConstraintStatement(statement);
                }
                else
                {
                    TableStatement tableStatement = new TableStatement();
                    tableStatement.addConstraintStatement(statement);
                    tableStatementMap.put(tableId, tableStatement);
                }
            }
            else
            {
                addAlterTableAddForeignKeyStatement(statement);
            }
		}
		
		/// <summary> This method adds a table space creation ddl statement to the collection.
		/// Table space creation statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addCreateTablespaceStatement(DdlStatement statement)
		{
			createTablespaceStatements.Add(statement);
		}
		
		/// <summary> This method adds a view creation ddl statement to the collection.
		/// View creation statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addCreateViewStatement(DdlStatement statement)
		{
			createViewStatements.Add(statement);
		}
		
		/// <summary> This method adds a create domain ddl statement to the collection.
		/// Domain creation statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addCreateDomainStatement(DdlStatement statement)
		{
			createDomainStatements.Add(statement);
		}
		
		/// <summary> This method adds a drop domain ddl statement to the collection.
		/// Domain drop statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addDropDomainStatement(DdlStatement statement)
		{
			dropDomainStatements.Add(statement);
		}
		
		/// <summary> This method adds a statement to zap all current user defined stored proceduress.
		/// Stored procedure dtop statement are neither tied to the model data element
		/// that generated them nor dependant on any other statement.
		/// </summary>
		public virtual void  addDropStoredProcedureStatement(DdlStatement statement)
		{
			dropStoredProcedureStatements.Add(statement);
		}
		
		/// <summary> This method adds a creation stored procedure statement to the collection.
		/// Stored procedure creation statements are neither tied to the model data element
		/// that generated them nor dependent on any other statement.
		/// </summary>
		public virtual void  addCreateStoredProcedureStatement(DdlStatement statement)
		{
			createStoredProcedureStatements.Add(statement);
		}
		
		/// <summary> This method adds a table drop ddl statement.
		/// </summary>
		public virtual void  addDropTableStatement(DdlStatement statement)
		{
			dropTableStatements.Add(statement);
		}
		
		/// <summary> This method adds a table space drop ddl statement to the collection.
		/// Table space drop statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addDropTablespaceStatement(DdlStatement statement)
		{
			dropTablespaceStatements.Add(statement);
		}
		
		/// <summary> This method adds a view drop ddl statement to the collection.
		/// View drop statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addDropViewStatement(DdlStatement statement)
		{
			dropViewStatements.Add(statement);
		}
		
		/// <summary> This method adds a constraint drop ddl statement to the collection.
		/// Constraint drop statements are dependent on a data model element, as
		/// well as on table drop statements.
		/// </summary>
		public virtual void  addAlterTableDropForeignKeyStatement(DdlStatement statement)
		{
			alterTableDropForeignKeyStatements.Add(statement);
		}
		
		/// <summary> This method adds a constraint alter statement to the collection.
		/// Constraint alter statements are also called forward reference constraint
		/// alterations.  These statements are dependent on table drop and create statements.
		/// </summary>
		public virtual void  addAlterTableAddForeignKeyStatement(DdlStatement statement)
		{
			alterTableAddForeignKeyStatements.Add(statement);
		}
		
		/// <summary> This method adds an index creation ddl statement to the generic
		/// statement structure.  If this is an index created at the time
		/// of table creation, then it is organized by table id in a temporary
		/// structure. 
		/// </summary>
		public virtual void  addCreateIndexStatement(DdlStatement statement)
		{
			// RelatatedElement must be an IIndexConstraint here.
			IIndexConstraint indexConstraint = (IIndexConstraint) statement.RelatatedElement;
			ITable table = indexConstraint.OwningTable;

            if (table != null)
            {
                string tableId = table.getUniqueIdentity().Identifier;
                if (table is AUXTable)
                {
                    addTableStatementToAUXLIKE(tableId, statement, true);
                }
                else if (table.HasLikeStatement())
                {
                    addTableStatementToAUXLIKE(tableId, statement, false);
                }
                // This check is separate from the branches above. An index is queued in the plain
                // map only when its table already has an entry there, so a table's create
                // statement must be added before its indexes.
                if (tableStatementMap.containsKey(tableId))
                {
                    TableStatement tableStatement = (TableStatement)tableStatementMap.get_Renamed(tableId);
                    tableStatement.addTableStatement(statement);
                }
            }
            else
            {
                // Since no owning table is known the statement will be executed
                // after creation of all tables.
                createIndexStatements.Add(statement);
            }
		}
		
		/// <summary> This method adds a create trigger statement to the statement collection.
		/// Create trigger statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addCreateTriggerStatement(DdlStatement statement)
		{
			createTriggerStatements.Add(statement);
		}
		
		/// <summary> This method adds a comment on statement to the statement collection.
		/// Comment-on statements are neither tied to the model data element that
		/// generated them nor dependent on any other statement. 
		/// </summary>
		public virtual void  addCommentOnStatement(DdlStatement statement)
		{
			commentOnStatements.Add(statement);
		}
		/// <summary> This method adds a SessionSettingStatement to the collection.
		/// </summary>
		public virtual void  addSessionSettingStatement(DdlStatement statement)
		{
			sessionSettingStatement.Add(statement);
		}
		
		/// <summary> This method accepts a dispatch entity that has the responsiblity for
		/// organizing the DDL statements in this object.  It is actually the
		/// method responsible for recomposing the set of statements back to
		/// the original sequence, in which statements are grouped in a generic 
		/// dependency order.  The separate temporary hashmap structures are 
		/// returned into a single collection of statements, in the appropriate 
		/// dependency order.
		/// </summary>
		public virtual void  accept(IDdlScriptHeterogeneousVisitor visitor)
		{
            // Plays statements in dependency order: all drops before any create. Creates follow
            // with domains before tables, then indexes and foreign keys, then views, packages
            // before procedures, then triggers, and comments last, once the objects they name
            // exist.
            int i = 0;
            for (; i < sessionSettingStatement.Count; i++)
                visitor.visitSessionSettingStatement((DdlStatement)sessionSettingStatement[i]);

            i = 0;
            for (; i < dropStoredProcedureStatements.Count; i++)
                visitor.visitDropStoredProcedureStatement((DdlStatement)dropStoredProcedureStatements[i]);

            i = 0;
            // Foreign keys are dropped before views and tables, so no drop is blocked by a
            // reference still in place.
            for (; i < alterTableDropForeignKeyStatements.Count; i++)
                visitor.visitAlterTableDropForeignKeyStatement((DdlStatement)alterTableDropForeignKeyStatements[i]);

            i = 0;
            for (; i < dropViewStatements.Count; i++)
                visitor.visitDropViewStatement((DdlStatement)dropViewStatements[i]);

            i = 0;
            for (; i < dropTableStatements.Count; i++)
                visitor.visitDropTableStatement((DdlStatement)dropTableStatements[i]);

            i = 0;
            // Domains are dropped after the tables whose columns may use them.
            for (; i < dropDomainStatements.Count; i++)
                visitor.visitDropDomainStatement((DdlStatement)dropDomainStatements[i]);

            i = 0;
            for (; i < createDatabaseStatement.Count; i++)
                visitor.visitcreateDatabaseStatement((DdlStatement)this.createDatabaseStatement[i]);

            i = 0;
            for (; i < createDomainStatements.Count; i++)
                visitor.visitCreateDomainStatement((DdlStatement)createDomainStatements[i]);

            // Table Createion Statements
            acceptTableStatementConsumer tableAcceptor = new acceptTableStatementConsumer(this, visitor);
            // Plain tables come first, then AUX, then LIKE tables. Within a group, create
            // statements precede constraint statements.
            tableStatementMap.enumerate(tableAcceptor);
            auxTableStatementMap.enumerate(tableAcceptor);
            likeTableStatementMap.enumerate(tableAcceptor);

            i = 0;
            for (; i < createIndexStatements.Count; i++)
                visitor.visitCreateIndexStatement((DdlStatement)createIndexStatements[i]);

            i = 0;
            // Foreign keys are added only after all tables exist, so a key may reference a table
            // created later in the maps.
            for (; i < alterTableAddForeignKeyStatements.Count; i++)
                visitor.visitAlterTableAddForeignKeyStatement((DdlStatement)alterTableAddForeignKeyStatements[i]);

            i = 0;
            // Views, procedures and triggers follow the tables and keys they may refer to.
            for (; i < createViewStatements.Count; i++)
                visitor.visitCreateViewStatement((DdlStatement)createViewStatements[i]);

            i = 0;
            for (; i < createStoredProcedurePackageStatements.Count; i++)
                visitor.visitCreateStoredProcedurePackageStatement((DdlStatement)createStoredProcedurePackageStatements[i]);
            
            i = 0;
            for (; i < createStoredProcedureStatements.Count; i++)
                visitor.visitCreateStoredProcedureStatement((DdlStatement)createStoredProcedureStatements[i]);

            i = 0;
            for (; i < createTriggerStatements.Count; i++)
                visitor.visitCreateTriggerStatement((DdlStatement)createTriggerStatements[i]);

            i = 0;
            for (; i < commentOnStatements.Count; i++)
                visitor.visitCommentOnStatement((DdlStatement)commentOnStatements[i]);
		}
		
		/// <summary> This method accepts a dispatch entity that has the responsiblity for
		/// organizing the DDL statements in this object.  It is actually the
		/// method responsible for recomposing the set of statements back to
		/// the original sequence, in which statements are grouped in a generic 
		/// dependency order.  The separate temporary hashmap structures are 
		/// returned into a single collection of statements, in the appropriate 
		/// dependency order.
		/// </summary>
		public virtual void  accept(IDdlScriptHomogeneousVisitor visitor)
		{
            // Same dependency order, with tablespace drops after domain drops and tablespace
            // creates right after the database create, so tablespaces exist before the objects
            // placed in them.
            int i = 0;
            for (; i < sessionSettingStatement.Count; i++)
                visitor.visitStatement((DdlStatement)sessionSettingStatement[i]);

            i = 0;
            for (; i < dropStoredProcedureStatements.Count; i++)
                visitor.visitStatement((DdlStatement)this.dropStoredProcedureStatements[i]);

            i = 0;
            for (; i < alterTableDropForeignKeyStatements.Count; i++)
                visitor.visitStatement((DdlStatement)this.alterTableDropForeignKeyStatements[i]);

            i = 0;
            for (; i < dropViewStatements.Count; i++)
                visitor.visitStatement((DdlStatement)dropViewStatements[i]);

            i = 0;
            for (; i < dropTableStatements.Count; i++)
                visitor.visitStatement((DdlStatement)dropTableStatements[i]);

            i = 0;
            for (; i < dropDomainStatements.Count; i++)
                visitor.visitStatement((DdlStatement)dropDomainStatements[i]);

            i = 0;
            // Dropped after the tables and domains that may reside in them.
            for (; i < dropTablespaceStatements.Count; i++)
                visitor.visitStatement((DdlStatement)dropTablespaceStatements[i]);

            i = 0;
            for (; i < createDatabaseStatement.Count; i++)
                visitor.visitStatement((DdlStatement)createDatabaseStatement[i]);

            i = 0;
            for (; i < createTablespaceStatements.Count; i++)
                visitor.visitStatement((DdlStatement)this.createTablespaceStatements[i]);

            i = 0;
            for (; i < createDomainStatements.Count; i++)
                visitor.visitStatement((DdlStatement)createDomainStatements[i]);

            // Table Createion Statements
            acceptTableStatementConsumer tableAcceptor = new acceptTableStatementConsumer(this, visitor);
            tableStatementMap.enumerate(tableAcceptor);
            auxTableStatementMap.enumerate(tableAcceptor);
            likeTableStatementMap.enumerate(tableAcceptor);

            i = 0;
            for (; i < createIndexStatements.Count; i++)
                visitor.visitStatement((DdlStatement)createIndexStatements[i]);

            i = 0;
            for (; i < alterTableAddForeignKeyStatements.Count; i++)
                visitor.visitStatement((DdlStatement)alterTableAddForeignKeyStatements[i]);

            i = 0;
            for (; i < createViewStatements.Count; i++)
                visitor.visitStatement((DdlStatement)createViewStatements[i]);

            i = 0;
            for (; i < createStoredProcedurePackageStatements.Count; i++)
                visitor.visitStatement((DdlStatement)createStoredProcedurePackageStatements[i]);
            
            i = 0;
            for (; i < createStoredProcedureStatements.Count; i++)
                visitor.visitStatement((DdlStatement)createStoredProcedureStatements[i]);

            i = 0;
            for (; i < createTriggerStatements.Count; i++)
                visitor.visitStatement((DdlStatement)createTriggerStatements[i]);

            i = 0;
            for (; i < commentOnStatements.Count; i++)
                visitor.visitStatement((DdlStatement)commentOnStatements[i]);
		}
		/// <summary>
		/// Played after all drops and before any tablespace, domain or table creation.
		/// </summary>
		public virtual void  addCreateDatabaseStatement(DdlStatement statement)
		{
			createDatabaseStatement.Add(statement);
		}
		
		/// <summary>
		/// Sums create and constraint statements over every map it is passed to; null groups add
		/// nothing.
		/// </summary>
		private class TableStatementConsumer : IObjectConsumer
		{
			virtual public int Size
			{
				get
				{
					return count;
				}
				
			}
            public ForwardEngineeringDdlScript Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            internal int count = 0;
            private ForwardEngineeringDdlScript enclosingInstance;
            private void InitBlock(ForwardEngineeringDdlScript enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
			public TableStatementConsumer(ForwardEngineeringDdlScript enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
			
			/// <summary> </summary>
			public virtual void  consumeObject(System.Object object_Renamed)
			{
				TableStatement tableStatement = (TableStatement) object_Renamed;
				if (tableStatement != null)
                    count += tableStatement.CreateTableStatement.Count + tableStatement.ConstraintStatement.Count;
			}
		}
		
		/// <summary>
		/// Replays one table group to whichever visitor it was built with; each constructor sets
		/// exactly one.
		/// </summary>
		private class acceptTableStatementConsumer : IObjectConsumer
		{
            public ForwardEngineeringDdlScript Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private IDdlScriptHomogeneousVisitor homogeneousVisitor = null;
			private IDdlScriptHeterogeneousVisitor heterogeneousVisitor = null;
			
			private ForwardEngineeringDdlScript enclosingInstance;
            private void InitBlock(ForwardEngineeringDdlScript enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
			public acceptTableStatementConsumer(ForwardEngineeringDdlScript enclosingInstance, IDdlScriptHomogeneousVisitor visitor)
			{
				InitBlock(enclosingInstance);
				this.homogeneousVisitor = visitor;
			}
			public acceptTableStatementConsumer(ForwardEngineeringDdlScript enclosingInstance, IDdlScriptHeterogeneousVisitor visitor)
			{
				InitBlock(enclosingInstance);
                this.heterogeneousVisitor = visitor;
			}
			
			public virtual void  consumeObject(System.Object object_Renamed)
			{
				System.Int32 j = 0;
				TableStatement tableStatement = (TableStatement) object_Renamed;
				// A group's create statements are visited before its constraint statements, so
				// each constraint follows its table.
				if (homogeneousVisitor != null)
				{
                    for (j = 0; j < tableStatement.CreateTableStatement.Count; j++)
						homogeneousVisitor.visitStatement((DdlStatement) tableStatement.CreateTableStatement[j]);
                    for (j = 0; j < tableStatement.ConstraintStatement.Count; j++)
						homogeneousVisitor.visitStatement((DdlStatement) tableStatement.ConstraintStatement[j]);
				}
				if (heterogeneousVisitor != null)
				{
                    for (j = 0; j < tableStatement.CreateTableStatement.Count; j++)
                        heterogeneousVisitor.visitCreateTableStatement((DdlStatement)tableStatement.CreateTableStatement[j]);
                    for (j = 0; j < tableStatement.ConstraintStatement.Count; j++)
                        heterogeneousVisitor.visitCreateTableStatement((DdlStatement)tableStatement.ConstraintStatement[j]);
				}
			}
		}
	}
}
