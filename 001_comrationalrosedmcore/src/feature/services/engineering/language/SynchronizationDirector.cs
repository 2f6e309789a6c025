/*
 * Walks the changed data model as a visitor and turns each element's change state (Added,
 * Modified, Removed, Initial) into calls on the IDdlScriptBuilder given to the constructor. A
 * table that must be rebuilt is dropped and recreated, and before that the foreign keys of
 * relationships it is the parent of are dropped through RelationshipConsumer. Indexes, triggers
 * and foreign keys that are themselves unchanged are built again when their table was rebuilt,
 * while unique and check constraints on such a table get no statements of their own. Whether a
 * table counts as rebuilt is judged each time by a fresh ColumnConsumer scan of its columns
 * together with a tablespaceName change.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	/// <summary>
	/// Synchronize structural elements with the appropriate types of DDL statements.
	/// 
	/// Use the appropriate <code>IDdlScriptBuilder</code> to build the appropriate
	/// DDL statements.
	/// 
	/// @seean IDdlScriptBuilder
	/// </summary>
	public class SynchronizationDirector:DataModelVisitor, IDataModelGuardianFirstVisitor
	{
        /// <summary>
        /// Receives every statement this director decides on; RelationshipConsumer also reaches it
        /// through its enclosing instance.
        /// </summary>
        private IDdlScriptBuilder builder;
		
		/// <summary> SynchronizationDirector constructor.
		/// 
		/// </summary>
		/// <param name="builder">the builder of the the DDL statements.
		/// 
		/// </param>
		/// <seeno DdlScriptBuilderService
		/// </seeno>
		/// <seeno IDdlScriptBuilder
		/// </seeno>
		public SynchronizationDirector(IDdlScriptBuilder builder)
		{
            this.builder = builder;
		}
		
		/// <summary> Visit a table instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="table">the visited table.
		/// 
		/// </param>
		public  override void  visit(ITable table)
		{
			// The consumer records whether any column was added, modified or removed, and the
			// enumeration must finish before the checks below read those flags.
			ColumnConsumer consumer = new ColumnConsumer(this);
			table.enumerateColumnsWithAllState(consumer);
			
			// The branches are exclusive and tested in this order, so an Added table is only
			// created, even if its columns also changed.
			if (table.Added)
			{
				builder.buildCreateTableStatement(table);
			}
			else if (table.Modified)
			{
				// A modified table is rebuilt rather than altered when its tablespace or any
				// column changed. A modified table whose only change is its comment gets just the
				// comment statement from the next check.
				if (table.hasDataAttributeChanged("tablespaceName") || consumer.hasColumnAdded() || consumer.hasColumnModified() || consumer.hasColumnRemoved())
				{
					// Foreign keys that depend on this table are dropped before the table itself,
					// since a table still referenced by a foreign key generally cannot be dropped;
					// visit(IRelationship) adds them back when the parent table was rebuilt.
					dropTableRelationships(table);
					builder.buildDropTableStatement(table);
					builder.buildCreateTableStatement(table);
				}
				if (table.hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(table);
				}
			}
			else if (table.Removed)
			{
                // Dependent foreign keys are dropped first here too, for the same reason as in the
                // rebuild case.
                dropTableRelationships(table);
				builder.buildDropTableStatement(table);
			}
			else if (consumer.hasColumnModified())
			{
				dropTableRelationships(table);
				builder.buildDropTableStatement(table);
				builder.buildCreateTableStatement(table);
			}
		}
		
		/// <summary> Visit a column instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="column">the visited column.
		/// 
		/// </param>
		public  override void  visit(IColumn column)
		{
			// Only comment changes are handled per column; structural column changes reach the
			// database through the owning table's rebuild.
			if (column.hasDataAttributeChanged("dataModelElementComment"))
			{
				builder.buildCommentOnStatement(column);
			}
		}
		
		/// <summary> Visit a domain instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="domain">the visited domain.
		/// 
		/// </param>
		public  override void  visit(IDomain domain)
		{
			// An element whose Initial flag is set gets no statements at all, whatever its other
			// flags say.
			if (domain.Initial)
			{
				return ;
			}
			
			// An added domain always gets a comment statement, whereas a modified one gets it only
			// when dataModelElementComment changed.
			if (domain.Added)
			{
				builder.buildCreateDomainStatement(domain);
                builder.buildCommentOnStatement(domain);
			}
			else if (domain.Modified)
			{
				// A modification is issued as a drop followed by a create, so the old definition
				// is removed before the new one is built.
				builder.buildDropDomainStatement(domain);
				builder.buildCreateDomainStatement(domain);
				if (domain.hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(domain);
				}
			}
			else if (domain.Removed)
			{
				builder.buildDropDomainStatement(domain);
			}
		}
		
		/// <summary> Visit a stored procedure instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="storedProcedure">the visited stored procedure.
		/// 
		/// </param>
		public  override void  visit(IStoredProcedure storedProcedure)
		{
			if (storedProcedure.Initial)
			{
				return ;
			}
			
			// Same pattern as domains: create plus comment when added, drop then create when
			// modified, drop when removed.
			if (storedProcedure.Added)
			{
				builder.buildCreateStoredProcedureStatement(storedProcedure);
                builder.buildCommentOnStatement(storedProcedure);
			}
			else if (storedProcedure.Modified)
			{
				builder.buildDropStoredProcedureStatement(storedProcedure);
				builder.buildCreateStoredProcedureStatement(storedProcedure);
				if (storedProcedure.hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(storedProcedure);
				}
			}
			else if (storedProcedure.Removed)
			{
				builder.buildDropStoredProcedureStatement(storedProcedure);
			}
		}
		
		/// <summary> Visit a view instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="view">the visited view.
		/// 
		/// </param>
		public  override void  visit(IView view)
		{
			if (view.Initial)
			{
				return ;
			}
			
			// Views follow the same create, drop-then-create and drop pattern, with the comment
			// always built on add.
			if (view.Added)
			{
				builder.buildCreateViewStatement(view);
                builder.buildCommentOnStatement(view);
			}
			else if (view.Modified)
			{
				builder.buildDropViewStatement(view);
				builder.buildCreateViewStatement(view);
				if (view.hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(view);
				}
			}
			else if (view.Removed)
			{
				builder.buildDropViewStatement(view);
			}
		}
				
		/// <summary> Visit a stored procedure package instance; no DDL statements are built.
		/// 
		/// </summary>
		/// <param name="storedProcedurePackage">the visited stored procedure package.
		/// 
		/// </param>
		public  override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
		}
		
		/// <summary> Visit a relationship instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="relationship">the visited relationship.
		/// 
		/// </param>
		public  override void  visit(IRelationship relationship)
		{
			// Implicit relationships produce no foreign key statements in any state.
			if ((relationship.ImplicitRelationship))
			{
				return ;
			}
			if (relationship.Added)
			{
				builder.buildAddForeignKeyStatement(relationship);
                // The comment is built for the reference constraint, not for the relationship
                // itself.
                builder.buildCommentOnStatement(relationship.getReferenceConstraint());

			}
			else if (relationship.Modified || relationship.getReferenceConstraint().Modified)
			{
				builder.buildDropForeignKeyStatement(relationship);
				builder.buildAddForeignKeyStatement(relationship);
                builder.buildCommentOnStatement(relationship.getReferenceConstraint());
            }
			else if (relationship.Removed)
			{
				builder.buildDropForeignKeyStatement(relationship);
			}
			else
			{
				// Neither the relationship nor its reference constraint changed, so the foreign
				// key is added again only when its parent or child table was rebuilt. No drop is
				// built here; for a rebuilt parent the drop came from dropTableRelationships.
				ITable parentTable = relationship.getUniqueConstraintOwningTable();
				ITable childTable = relationship.getReferenceConstraintOwningTable();
				ColumnConsumer parentTableColumnConsumer = new ColumnConsumer(this);
				ColumnConsumer childTableColumnConsumer = new ColumnConsumer(this);
				parentTable.enumerateColumnsWithAllState(parentTableColumnConsumer);
				childTable.enumerateColumnsWithAllState(childTableColumnConsumer);
				
				if (parentTable.Modified && parentTable.hasDataAttributeChanged("tablespaceName"))
				{
					builder.buildAddForeignKeyStatement(relationship);
                    builder.buildCommentOnStatement(relationship.getReferenceConstraint());
                }
				else if (parentTableColumnConsumer.hasColumnAdded() || parentTableColumnConsumer.hasColumnModified() || parentTableColumnConsumer.hasColumnRemoved())
				{
					builder.buildAddForeignKeyStatement(relationship);
                    builder.buildCommentOnStatement(relationship.getReferenceConstraint());
                }
				else if (childTable.Modified && childTable.hasDataAttributeChanged("tablespaceName"))
				{
					builder.buildAddForeignKeyStatement(relationship);
                    builder.buildCommentOnStatement(relationship.getReferenceConstraint());
                }
				else if (childTableColumnConsumer.hasColumnAdded() || childTableColumnConsumer.hasColumnModified() || childTableColumnConsumer.hasColumnRemoved())
				{
					builder.buildAddForeignKeyStatement(relationship);
                    builder.buildCommentOnStatement(relationship.getReferenceConstraint());
                }
				else if (relationship.getReferenceConstraint().hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(relationship.getReferenceConstraint());
				}				
			}
		}
		
		/// <summary> Visit a unique constraint instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="uniqueConstraint">the visited constraint.
		/// 
		/// </param>
		public  override void  visit(IUniqueConstraint uniqueConstraint)
		{
			if (uniqueConstraint.Initial)
			{
				return ;
			}
			
			ITable theOwningTable = uniqueConstraint.OwningTable;

			// Because && binds tighter than ||, this reads Added || Removed || (Modified &&
			// tablespace changed). In any of these cases the table itself is created, dropped or
			// rebuilt, and the constraint gets no separate statement.
			if (theOwningTable.Added || theOwningTable.Removed || 
				theOwningTable.Modified && theOwningTable.hasDataAttributeChanged("tablespaceName"))
			{
				return ;
			}
			// Column changes on the owning table also skip the constraint, just like the
			// table-level cases above.
			ColumnConsumer columnConsumer = new ColumnConsumer(this);
			theOwningTable.enumerateColumnsWithAllState(columnConsumer);
			if (columnConsumer.hasColumnAdded() || columnConsumer.hasColumnModified() || columnConsumer.hasColumnRemoved())
				return ;
			
			if (uniqueConstraint.Added)
			{
                if (!uniqueConstraint.OwningTable.Added)
                {
                    builder.buildAddUniqueConstraintStatement(uniqueConstraint);
                }
                builder.buildCommentOnStatement(uniqueConstraint);
			}
			else if (uniqueConstraint.Modified)
			{
				// A modified constraint is dropped and added again; its comment is rebuilt only
				// when dataModelElementComment changed.
				builder.buildDropUniqueConstraintStatement(uniqueConstraint);
				builder.buildAddUniqueConstraintStatement(uniqueConstraint);
				if (uniqueConstraint.hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(uniqueConstraint);
				}
			}
			else if (uniqueConstraint.Removed)
			{
				builder.buildDropUniqueConstraintStatement(uniqueConstraint);
			}
		}
		
		/// <summary> Visit a value constraint instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="valueConstraint">the visited value constraint.
		/// 
		/// </param>
		public  override void  visit(IValueConstraint valueConstraint)
		{
			if (valueConstraint.Initial)
			{
				return ;
			}
			
			ITable theOwningTable = valueConstraint.OwningTable;
			
			if (theOwningTable.Added || theOwningTable.Removed || 
				theOwningTable.Modified && theOwningTable.hasDataAttributeChanged("tablespaceName"))
			{
				return ;
			}
			
			ColumnConsumer columnConsumer = new ColumnConsumer(this);
			theOwningTable.enumerateColumnsWithAllState(columnConsumer);
			if (columnConsumer.hasColumnAdded() || columnConsumer.hasColumnModified() || columnConsumer.hasColumnRemoved())
				return ;
			
			if (valueConstraint.OwningTable.Added)
				return ;
			
			if (valueConstraint.Added)
			{
				// The cast requires every value constraint reaching these branches to be an
				// ICheckConstraint; any other kind throws InvalidCastException.
				builder.buildAddCheckConstraintStatement((ICheckConstraint) valueConstraint);
                builder.buildCommentOnStatement(valueConstraint);
			}
			else if (valueConstraint.Modified)
			{
				builder.buildDropCheckConstraintStatement((ICheckConstraint) valueConstraint);
				builder.buildAddCheckConstraintStatement((ICheckConstraint) valueConstraint);
				if (valueConstraint.hasDataAttributeChanged("dataModelElementComment"))
				{
					builder.buildCommentOnStatement(valueConstraint);
				}
			}
			else if (valueConstraint.Removed)
			{
				builder.buildDropCheckConstraintStatement((ICheckConstraint) valueConstraint);
			}
		}
		
		/// <summary> Visit an index instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="index">the visited index.
		/// 
		/// </param>
		public  override void  visit(IIndexConstraint index)
		{
			// Indexes have no Initial check, so the state flags alone decide. A modified index is
			// dropped, created and always given a comment statement.
			if (index.Added)
			{
				builder.buildCreateIndexStatement(index);
                builder.buildCommentOnStatement(index);
			}
			else if (index.Modified)
			{
				builder.buildDropIndexStatement(index);
				builder.buildCreateIndexStatement(index);
				builder.buildCommentOnStatement(index);
			}
			else if (index.Removed)
			{
				builder.buildDropIndexStatement(index);
			}
			else
			{	//If not the describe destructive change and match destructive change
				// An unchanged index is created again, with no drop, when its owning table changed
				// tablespace while Modified or has any added, modified or removed column.
				ITable indexOwningTable = index.OwningTable;
				ColumnConsumer columnConsumer = new ColumnConsumer(this);
				indexOwningTable.enumerateColumnsWithAllState(columnConsumer);
				
				if (indexOwningTable.Modified && indexOwningTable.hasDataAttributeChanged("tablespaceName"))
				{
					builder.buildCreateIndexStatement(index);
					builder.buildCommentOnStatement(index);
				}
				else if (columnConsumer.hasColumnAdded() || columnConsumer.hasColumnModified() || columnConsumer.hasColumnRemoved())
				{
					builder.buildCreateIndexStatement(index);
					builder.buildCommentOnStatement(index);
				}
			}			
		}
		
		/// <summary> Visit a trigger instance and builds the appropriate DDL statements.
		/// 
		/// </summary>
		/// <param name="trigger">the visited trigger.
		/// 
		/// </param>
		public  override void  visit(ITrigger trigger)
		{
			// A modified trigger is dropped, created and always given a comment statement, unlike
			// domains or views.
			if (trigger.Added)
			{
				builder.buildCreateTriggerStatement(trigger);
                builder.buildCommentOnStatement(trigger);
			}
			else if (trigger.Modified)
			{
				builder.buildDropTriggerStatement(trigger);
				builder.buildCreateTriggerStatement(trigger);
                builder.buildCommentOnStatement(trigger);
			}
			else if (trigger.Removed)
			{
				builder.buildDropTriggerStatement(trigger);
			}
			else
			{	
                //If not the describe destructive change and match destructive change
				IEntity owningEntity = trigger.getOwningEntity();
				// Unchanged triggers are recreated only on tables; an owning entity that is not a
				// table gets nothing here.
				if (owningEntity.isTable())
				{
					ITable table = (ITable)owningEntity;
					ColumnConsumer columnConsumer = new ColumnConsumer(this);
					table.enumerateColumnsWithAllState(columnConsumer);
				
					if (table.Modified && table.hasDataAttributeChanged("tablespaceName"))
					{
						builder.buildCreateTriggerStatement(trigger);
						builder.buildCommentOnStatement(trigger);
					}
					else if (columnConsumer.hasColumnAdded() || columnConsumer.hasColumnModified() || columnConsumer.hasColumnRemoved())
					{
						builder.buildCreateTriggerStatement(trigger);
						builder.buildCommentOnStatement(trigger);
					}
				}
			}
		}
		
		/// <summary>
		/// Hands each relationship whose unique constraint this table owns, that is, where this
		/// table is the parent, to RelationshipConsumer, which decides whether to build its foreign
		/// key drop.
		/// </summary>
		private void  dropTableRelationships(ITable table)
		{
            RelationshipConsumer dropForeignKeyConsumer = new RelationshipConsumer(this);
            table.enumerateAllOwnedUniqueConstraintRelationships(dropForeignKeyConsumer);
		}

        /// <summary>
        /// Builds foreign key drops for dropTableRelationships, reading the enclosing director's
        /// builder through Enclosing_Instance.
        /// </summary>
        private class RelationshipConsumer : IRelationshipConsumer
        {
            public RelationshipConsumer(SynchronizationDirector enclosingInstance)
            {
                this.InitBlock(enclosingInstance);
            }
            private void InitBlock(SynchronizationDirector enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            private SynchronizationDirector enclosingInstance;
            public SynchronizationDirector Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            virtual public void consumeRelationship(IRelationship relationship)
            {
                ITable table = relationship.getReferenceConstraintOwningTable();
                // Only a child table the visitor has already reached is tested; an unvisited child
                // always gets the drop below.
                if (table.hasAlreadyVisited())
                {
                    // These tablespace and column tests match the ones used elsewhere to judge a
                    // rebuilt table. When either holds for an already visited child, no drop is
                    // built for this foreign key.
                    if (table.Modified && table.hasDataAttributeChanged("tablespaceName"))
                        return;
                    ColumnConsumer columnConsumer = new ColumnConsumer(enclosingInstance);
                    table.enumerateColumnsWithAllState(columnConsumer);
				    if (columnConsumer.hasColumnAdded() || columnConsumer.hasColumnModified() || columnConsumer.hasColumnRemoved())
					    return ;
                }
                    // Reached for an unvisited child table, or for a visited one that passed both
                    // tests above.
                    Enclosing_Instance.builder.buildDropForeignKeyStatement(relationship);
                
            }
        }
        
		/// <summary> Determines whether a column was modified, added, or removed.
		/// 
		/// </summary>
		/// <since>Greenwich
		/// 
		/// </since>
		private class ColumnConsumer : IColumnConsumer
		{
            public ColumnConsumer(SynchronizationDirector enclosingInstance)
            {
                this.InitBlock(enclosingInstance);
            }
            private void InitBlock(SynchronizationDirector enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            private SynchronizationDirector enclosingInstance;
            public SynchronizationDirector Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

			/// <summary>
			/// The flags only ever change from false to true and are never reset, so every check
			/// creates a new consumer. Example: columns in the states unchanged, Added and Modified
			/// leave added and modified true and removed false.
			/// </summary>
			private bool modified = false;
			private bool added = false;
			private bool removed = false;
			
			/// <summary>
			/// The three tests are independent, so a single column can set more than one flag.
			/// </summary>
			virtual public void  consumeColumn(IColumn column)
			{
				if (column.Added)
					added = true;
				if (column.Modified)
					modified = true;
				if (column.Removed)
					removed = true;
			}
			
			public virtual bool hasColumnModified()
			{
				return modified;
			}
			
			public virtual bool hasColumnAdded()
			{
				return added;
			}
			
			public virtual bool hasColumnRemoved()
			{
				return removed;
			}
		}
}
}
