/*
 * Turns data-model editing commands into executable objects that change a transitory copy of the
 * model and then commit it to, or abort it against, the persistent model store. Each create method
 * returns a new nested executive bound to this service. Its execute method reads the current focus
 * from DataModel, changes the focused object and calls commitDataModel; most executives call
 * abortDataModel instead when nothing has focus. Edit executives pass the focused object and a
 * matching interaction advisor, which receives the store connection, to the user interaction
 * connection, and neither commit nor abort themselves. Shared private helpers remove columns
 * together with their foreign-key relationship, promote implicit relationships and view
 * dependencies, and wrap the connection's abort, commit, refresh and seed-reset calls.
 */
using System;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
namespace com.rational.rose.dm.core.feature.services.editing
{
    /// <summary>
    /// Every executive created here shares this one instance, and therefore the same transitory
    /// data model and connections. Executives read the focus when execute runs, not when they are
    /// created, so an executive created earlier acts on whatever is focused at the time it runs.
    /// </summary>
    public class ModelEditingServices:AbstractDataModelFeatureService, IModelEditingServices
	{
		/// <summary>
		/// The transitory model that every executive changes. Its changes reach the persistent
		/// store only through commitDataModel, and abortDataModel calls abortTransitoryModelStore
		/// instead.
		/// </summary>
		private IDataModel DataModel
		{
			get
			{
				return this.TransitoryDataModel;
			}
			
		}
		/// <summary>
		/// Returns the same inherited connection object that the commit, abort, refresh and seed
		/// helpers call. The edit executives pass it to their interaction advisors.
		/// </summary>
		private IModelStoreDataModelConnection ModelEditingService
		{
			get
			{
				return this.modelStoreDataModelConnection;
			}
			
		}
		/// <summary>
		/// The inherited user interaction connection. The edit executives run their interactions
		/// through it, and AddDomainPackageExecutive shows its warning through it.
		/// </summary>
		private IUserInteractionConnection UserInteractionConnection
		{
			get
			{
				return this.userInteractionConnection;
			}
			
		}
		/// <summary> Constructs an ModelEditingServices.
		/// 
		/// </summary>
		public ModelEditingServices(IModelStoreDataModelConnection modelStoreDataModelConnection, IUserInteractionConnection userInteractionConnection):base(modelStoreDataModelConnection, userInteractionConnection)
		{
			// Action visibility is switched on at construction. EditSchemaExecutive and
			// EditRelationshipExecutive later switch it off through disableActionVisibility, and
			// nothing in this class switches it back on.
			this.modelStoreDataModelConnection.enableActionVisibility();
			// Loads the transitory store from the persistent store so that the first executive
			// starts from the persisted model.
			this.modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
		}
		/// <summary>
		/// Tests ActionVisibilityEnabled first, so the connection's disableActionVisibility is
		/// called only while visibility is still on; a second call finds the flag off and does
		/// nothing.
		/// </summary>
		private void  disableActionVisibility()
		{
			if (this.modelStoreDataModelConnection.ActionVisibilityEnabled)
				this.modelStoreDataModelConnection.disableActionVisibility();
		}
		/// <summary>
		/// Each create method returns a new executive bound to this service, and nothing runs until
		/// the caller invokes execute. Executives hold no state besides the service, so one
		/// instance may be kept and run more than once.
		/// </summary>
		public virtual IFeatureExecutive createAddDatabaseExecutive()
		{
			return new AddDatabaseExecutive(this);
		}
		/// <summary>
		/// The edit factories return executives that open a user interaction on the focused object
		/// instead of changing and committing it themselves.
		/// </summary>
		public virtual IFeatureExecutive createEditDatabaseExecutive()
		{
			return new EditDatabaseExecutive(this);
		}
		/// <summary>
		/// The remove factories return executives that detach the focused object, call
		/// setAsDirectActionBlocked on it and commit.
		/// </summary>
		public virtual IFeatureExecutive createRemoveDatabaseExecutive()
		{
			return new RemoveDatabaseExecutive(this);
		}
		public virtual IFeatureExecutive createAddSchemaExecutive()
		{
			return new AddSchemaExecutive(this);
		}
		public virtual IFeatureExecutive createEditSchemaExecutive()
		{
			return new EditSchemaExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveSchemaExecutive()
		{
			return new RemoveSchemaExecutive(this);
		}
		public virtual IFeatureExecutive createAddDomainPackageExecutive()
		{
			return new AddDomainPackageExecutive(this);
		}
		public virtual IFeatureExecutive createEditDomainPackageExecutive()
		{
			return new EditDomainPackageExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveDomainPackageExecutive()
		{
			return new RemoveDomainPackageExecutive(this);
		}
		public virtual IFeatureExecutive createAddTableExecutive()
		{
			return new AddTableExecutive(this);
		}
		public virtual IFeatureExecutive createEditTableExecutive()
		{
			return new EditTableExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveTableExecutive()
		{
			return new RemoveTableExecutive(this);
		}
		public virtual IFeatureExecutive createAddDomainExecutive()
		{
			return new AddDomainExecutive(this);
		}
		public virtual IFeatureExecutive createEditDomainExecutive()
		{
			return new EditDomainExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveDomainExecutive()
		{
			return new RemoveDomainExecutive(this);
		}
		public virtual IFeatureExecutive createEditDomainCheckConstraintExecutive()
		{
			return new EditDomainCheckConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createAddColumnExecutive()
		{
			return new AddColumnExecutive(this);
		}
		public virtual IFeatureExecutive createEditColumnExecutive()
		{
			return new EditColumnExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveColumnExecutive()
		{
			return new RemoveColumnExecutive(this);
		}
		/// <summary>
		/// Both relationship-adding executives expect the newly added relationship to be the focal
		/// relationship. Their execute methods decide whether it is identifying and try to promote
		/// it from implicit to explicit.
		/// </summary>
		public virtual IFeatureExecutive createAddNonIdentifyingRelationshipExecutive()
		{
			return new AddNonIdentifyingRelationshipExecutive(this);
		}
		public virtual IFeatureExecutive createAddIdentifyingRelationshipExecutive()
		{
			return new AddIdentifyingRelationshipExecutive(this);
		}
		public virtual IFeatureExecutive createEditRelationshipExecutive()
		{
			return new EditRelationshipExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveRelationshipExecutive()
		{
			return new RemoveRelationshipExecutive(this);
		}
		/// <summary>
		/// The view dependency executives work on FocalViewDependency; adding may derive view
		/// columns from the supplier, updating only forces the dependency to modified.
		/// </summary>
		public virtual IFeatureExecutive createAddViewDependencyExecutive()
		{
			return new AddViewDependencyExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveViewDependencyExecutive()
		{
			return new RemoveViewDependencyExecutive(this);
		}
		public virtual IFeatureExecutive createUpdateViewDependencyExecutive()
		{
			return new UpdateViewDependencyExecutive(this);
		}
		public virtual IFeatureExecutive createAddTriggerExecutive()
		{
			return new AddTriggerExecutive(this);
		}
		public virtual IFeatureExecutive createEditTriggerExecutive()
		{
			return new EditTriggerExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveTriggerExecutive()
		{
			return new RemoveTriggerExecutive(this);
		}
		public virtual IFeatureExecutive createEditIndexConstraintExecutive()
		{
			return new EditIndexConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveIndexConstraintExecutive()
		{
			return new RemoveIndexConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createEditUniqueConstraintExecutive()
		{
			return new EditUniqueConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveUniqueConstraintExecutive()
		{
			return new RemoveUniqueConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createEditReferenceConstraintExecutive()
		{
			return new EditReferenceConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveReferenceConstraintExecutive()
		{
			return new RemoveReferenceConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createEditCheckConstraintExecutive()
		{
			return new EditCheckConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveCheckConstraintExecutive()
		{
			return new RemoveCheckConstraintExecutive(this);
		}
		/// <summary>
		/// The relocate factories return executives with differing effects. Check constraint, index
		/// constraint, schema, table and trigger relocation only abort. Column, reference
		/// constraint, relationship and unique constraint relocation change the model.
		/// </summary>
		public virtual IFeatureExecutive createRelocateCheckConstraintExecutive()
		{
			return new RelocateCheckConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateColumnExecutive()
		{
			return new RelocateColumnExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateIndexConstraintExecutive()
		{
			return new RelocateIndexConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateRelationshipExecutive()
		{
			return new RelocateRelationshipExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateReferenceConstraintExecutive()
		{
			return new RelocateReferenceConstraintExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateSchemaExecutive()
		{
			return new RelocateSchemaExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateTableExecutive()
		{
			return new RelocateTableExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateTriggerExecutive()
		{
			return new RelocateTriggerExecutive(this);
		}
		public virtual IFeatureExecutive createRelocateUniqueConstraintExecutive()
		{
			return new RelocateUniqueConstraintExecutive(this);
		}
		/// <summary>
		/// Stored procedure packages and stored procedures are added through separate executives;
		/// see their execute methods for which focus each one accepts.
		/// </summary>
		public virtual IFeatureExecutive createAddStoredProcedurePackageExecutive()
		{
			return new AddStoredProcedurePackageExecutive(this);
		}
		public virtual IFeatureExecutive createAddStoredProcedureExecutive()
		{
			return new AddStoredProcedureExecutive(this);
		}
		public virtual IFeatureExecutive createEditStoredProcedureExecutive()
		{
			return new EditStoredProcedureExecutive(this);
		}
		public virtual IFeatureExecutive createEditStoredProcedurePackageExecutive()
		{
			return new EditStoredProcedurePackageExecutive(this);
		}
		public virtual IFeatureExecutive createAddViewExecutive()
		{
			return new AddViewExecutive(this);
		}
		public virtual IFeatureExecutive createEditViewExecutive()
		{
			return new EditViewExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveViewExecutive()
		{
			return new RemoveViewExecutive(this);
		}
		public virtual IFeatureExecutive createEditViewColumnExecutive()
		{
			return new EditViewColumnExecutive(this);
		}
		public virtual IFeatureExecutive createRemoveViewColumnExecutive()
		{
			return new RemoveViewColumnExecutive(this);
		}
		public virtual IFeatureExecutive createEditViewTriggerExecutive()
		{
			return new EditViewTriggerExecutive(this);
		}
		/// <summary>
		/// UpdateColumnExecutive only forces the focal column to modified and commits.
		/// </summary>
		public virtual IFeatureExecutive createUpdateColumnExecutive()
		{
			return new UpdateColumnExecutive(this);
		}
		public virtual IFeatureExecutive createAddTableSpaceExecutive()
		{
			return new AddTableSpaceExecutive(this);
		}
		public virtual IFeatureExecutive createEditTableSpaceExecutive()
		{
			return new EditTableSpaceExecutive(this);
		}
		/// <summary>
		/// RemoveTableSpaceDependencyExecutive blocks the focal dependency without a removal call.
		/// </summary>
		public virtual IFeatureExecutive createRemoveTableSpaceDependencyExecutive()
		{
			return new RemoveTableSpaceDependencyExecutive(this);
		}
		/// <summary>
		/// Removes the focal column and, if it is part of a foreign key, the explicit relationship
		/// behind that key. The lookup runs before removeFromEntity, so the key constraints are
		/// enumerated while the column still belongs to its entity, and the relationship is removed
		/// only after the column. Shared by RemoveColumnExecutive and RelocateColumnExecutive,
		/// which both commit after it.
		/// </summary>
		private void  removeFocalColumn()
		{
			IColumn column = this.DataModel.FocalColumn;
			// Stays null when the column is not part of a foreign key, and that null decides below
			// that no relationship is removed.
			FindExplicitRelationship findExplicitRelationship = null;
			
			if (column.PartOfForeignKey) 
			{
				findExplicitRelationship = new FindExplicitRelationship(this);
				// FindExplicitRelationship keeps the relationship of the last foreign key
				// constraint it is given, so with two foreign keys on one column only the last one
				// enumerated is removed below.
				column.enumerateKeyConstraints(findExplicitRelationship);
			}
			
			column.removeFromEntity();
			
			// This test ties the relationship removal to the PartOfForeignKey branch above; a
			// column outside any foreign key never reaches removeFromOwner.
			if (findExplicitRelationship != null)
				findExplicitRelationship.ExplicitRelationship.removeFromOwner();
			
			// Called last, after both the column and any relationship have been removed.
			column.setAsDirectActionBlocked();
		}
		/// <summary>
		/// Tries to turn an implicit relationship into an explicit one, keyed on the table that
		/// owns its unique constraint. A primary key is preferred; only a table without one falls
		/// back to SuggestedUniqueConstraint. With neither, the implicit argument itself is
		/// returned, so callers test ImplicitRelationship on the result to learn whether promotion
		/// happened. Example: a table with only a unique constraint leads to promoteRelationship
		/// with that table's suggested constraint.
		/// </summary>
		private IRelationship attemptImplicitRelationshipPromotion(IImplicitRelationship implicitRelationship)
		{
			ITable table = implicitRelationship.getUniqueConstraintOwningTable();
			
			if (table.containsPrimaryKeyConstraint())
			{
				IExplicitRelationship resultingRelationship = this.DataModel.promoteRelationship(implicitRelationship, table.PrimaryKeyConstraint);
				return resultingRelationship;
			}
			else if (table.containsUniqueConstraint())
			{
				IExplicitRelationship resultingRelationship = this.DataModel.promoteRelationship(implicitRelationship, table.SuggestedUniqueConstraint);
				return resultingRelationship;
			}
			// Returning the argument unchanged lets callers rename the same object they passed in.
			return implicitRelationship;
		}
		/// <summary>
		/// Promotes an implicit view dependency by copying every supplier column into the client
		/// view as a derived column. Each added view column is linked back to its supplier column
		/// under the dependency's name and given a derived expression of dependency name, dot,
		/// column name; dependency ORDERS with column ID gives ORDERS.ID. The SQL is rebuilt
		/// afterwards, and the explicit dependency of the same name is returned if the view now has
		/// one, otherwise the implicit argument.
		/// </summary>
		private IViewDependency attemptImplicitViewDepdendencyPromotion(IImplicitViewDependency implicitViewDependency)
		{
			// getColumns copies the supplier's columns into an array; a supplier with no columns
			// means zero iterations and only the SQL rebuild.
			IColumn[] columns = this.getColumns(implicitViewDependency.getSupplier());
			IView view = implicitViewDependency.Client;
			int columnCount = columns.Length;
			
			for (int i = 0; i < columnCount; i++)
			{
				IViewColumn viewColumn;
				
				// When the view already has a column with the supplier column's name, the
				// parameterless addColumn is used rather than passing that name again.
				if (view.containsColumn(columns[i].getName()))
					viewColumn = (IViewColumn) view.addColumn();
				else
					viewColumn = (IViewColumn) view.addColumn(columns[i].getName());
				
				// The dependency link and the derived expression both carry the dependency's name,
				// so two dependencies on the same supplier under different names produce distinct
				// derived expressions.
				viewColumn.addDependingColumn(implicitViewDependency.getName(), columns[i]);
				viewColumn.setAsDerived(implicitViewDependency.getName() + "." + columns[i].getName());
			}
			
			// Rebuilt once, after all columns have been added, rather than after each column.
			view.buildSQLStatement();
			// The name lookup decides only the return value; AddViewDependencyExecutive, the only
			// caller, does not use it.
			if (view.containsExplicitViewDependency(implicitViewDependency.getName()))
				return view.getExplicitViewDependency(implicitViewDependency.getName());
			else
				return implicitViewDependency;
		}
		/// <summary>
		/// Collects an entity's columns by enumerating them into a list through
		/// AnonymousClassIColumnConsumer, then copies them into an array in enumeration order. The
		/// capacity of 10 is only a starting size: the list grows for larger entities, and an
		/// entity with no columns yields an empty array.
		/// </summary>
		private IColumn[] getColumns(IEntity entity)
		{
			System.Collections.ArrayList columnVector = new System.Collections.ArrayList(10);
			entity.enumerateColumns(new AnonymousClassIColumnConsumer(columnVector, this));
			IColumn[] columns = new IColumn[columnVector.Count];
			columnVector.CopyTo(columns);
			return columns;
		}
		/// <summary>
		/// Wraps abortTransitoryModelStore. Most executives call it when nothing has focus, and
		/// several relocate executives call nothing else.
		/// </summary>
		private void abortDataModel()
		{
			this.modelStoreDataModelConnection.abortTransitoryModelStore();
		}
		/// <summary>
		/// Wraps the commit of the transitory store to the persistent store; every executive that
		/// changes the model ends with it.
		/// </summary>
		private void commitDataModel()
		{
			this.modelStoreDataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		}
		/// <summary>
		/// Reloads the transitory store from the persistent one. RelocateRelationshipExecutive uses
		/// it after its first commit, and AddIdentifyingRelationshipExecutive before delegating to
		/// the non-identifying executive.
		/// </summary>
		private void refreshDataModel()
		{
			this.modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
		}
		/// <summary>
		/// Resets the persistent store's seed. Only RelocateRelationshipExecutive calls it,
		/// directly before refreshDataModel.
		/// </summary>
		private void resetPersistentModelStoreSeed()
		{
			this.modelStoreDataModelConnection.resetPersistentModelStoreSeed();
		}
		#region Nested type: AnonymousClassIColumnConsumer
		
		/// <summary>
		/// Column consumer for getColumns. It appends each column it receives to the list it was
		/// given, the same list object getColumns holds, so that list contains the result once
		/// enumerateColumns returns.
		/// </summary>
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(System.Collections.ArrayList columnVector, ModelEditingServices enclosingInstance)
			{
				InitBlock(columnVector, enclosingInstance);
			}
			private void  InitBlock(System.Collections.ArrayList columnVector, ModelEditingServices enclosingInstance)
			{
				this.columnVector = columnVector;
				this.enclosingInstance = enclosingInstance;
			}
			private System.Collections.ArrayList columnVector;
			private ModelEditingServices enclosingInstance;
			/// <summary>
			/// Kept for access to the enclosing service; consumeColumn does not use it.
			/// </summary>
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Adds columns in the order the entity enumerates them, with no filtering and no
			/// duplicate check.
			/// </summary>
			public virtual void  consumeColumn(IColumn column)
			{
				this.columnVector.Add(column);
			}
		}
		#endregion
		
		#region Nested type: AddDatabaseExecutive
		
		/// <summary>
		/// The constructor only stores the service through InitBlock. Every executive below follows
		/// this pattern and reads all other state through Enclosing_Instance when execute runs.
		/// </summary>
		private class AddDatabaseExecutive : IFeatureExecutive
		{
			public AddDatabaseExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Adds a database and commits without looking at focus, so it behaves the same whether
			/// or not anything is selected.
			/// </summary>
			public virtual void  execute()
			{
				Enclosing_Instance.DataModel.addDatabase();
				Enclosing_Instance.commitDataModel();
			}
		}
		#endregion
		
		#region Nested type: EditDatabaseExecutive
		
		private class EditDatabaseExecutive : IFeatureExecutive
		{
			public EditDatabaseExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens an interaction on the focal database. Unlike the other edit advisors,
			/// ModelStoreInteractionDatabaseAdvisor also receives this service as its first
			/// argument. No commit happens here; the advisor is given the store connection.
			/// </summary>
			public virtual void  execute()
			{
				
				// With nothing focused there is no database to edit, so the transitory store is
				// aborted instead.
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IDatabase database = Enclosing_Instance.DataModel.FocalDatabase;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionDatabaseAdvisor(Enclosing_Instance, database, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(database, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveDatabaseExecutive
		
		private class RemoveDatabaseExecutive : IFeatureExecutive
		{
			public RemoveDatabaseExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Removes the focal database from the data model, calls setAsDirectActionBlocked on it
			/// after the removal and commits. Most remove executives below use the same remove,
			/// block, commit order.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IDatabase database = Enclosing_Instance.DataModel.FocalDatabase;
					
					database.removeFromDataModel();
					database.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddSchemaExecutive
		
		private class AddSchemaExecutive : IFeatureExecutive
		{
			public AddSchemaExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Unlike most executives, having no focus does not abort. The schema goes to the
			/// model's database from getDatabase when nothing is focused and to FocalDatabase
			/// otherwise, and both paths commit.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.DataModel.getDatabase().addSchema();
				else
					Enclosing_Instance.DataModel.FocalDatabase.addSchema();
				
				Enclosing_Instance.commitDataModel();
			}
		}
		#endregion
		
		#region Nested type: EditSchemaExecutive
		
		private class EditSchemaExecutive : IFeatureExecutive
		{
			public EditSchemaExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Turns action visibility off before anything else, even when nothing is focused and
			/// the store is then aborted; after that it opens the schema interaction with its
			/// advisor.
			/// </summary>
			public virtual void  execute()
			{
				
				Enclosing_Instance.disableActionVisibility();
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					ISchema schema = Enclosing_Instance.DataModel.FocalSchema;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionSchemaAdvisor(schema, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(schema, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveSchemaExecutive
		
		private class RemoveSchemaExecutive : IFeatureExecutive
		{
			public RemoveSchemaExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Detaches the focal schema from its database, blocks it and commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					ISchema schema = Enclosing_Instance.DataModel.FocalSchema;
					
					schema.removeFromDatabase();
					schema.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddDomainPackageExecutive
		
		private class AddDomainPackageExecutive : IFeatureExecutive
		{
			public AddDomainPackageExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Always adds a domain package, whatever the focus. It shows the
			/// DOMAINPACKAGE_NOT_ASSOCIATED_WITH_DBMS warning through the user interaction
			/// connection and then commits, so the warning appears before commitDataModel runs.
			/// </summary>
			public virtual void  execute()
			{
				
				Enclosing_Instance.DataModel.addDomainPackage();
				Enclosing_Instance.UserInteractionConnection.showWarning(Enclosing_Instance, EditingMessageID_Fields.DOMAINPACKAGE_NOT_ASSOCIATED_WITH_DBMS);
				Enclosing_Instance.commitDataModel();
			}
		}
		#endregion
		
		#region Nested type: EditDomainPackageExecutive
		
		private class EditDomainPackageExecutive : IFeatureExecutive
		{
			public EditDomainPackageExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the domain package interaction; the advisor receives the package, the user
			/// interaction connection and the store connection.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IDomainPackage domainPackage = Enclosing_Instance.DataModel.FocalDomainPackage;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionDomainPackageAdvisor(domainPackage, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(domainPackage, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveDomainPackageExecutive
		
		private class RemoveDomainPackageExecutive : IFeatureExecutive
		{
			public RemoveDomainPackageExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Detaches the focal domain package from the data model, blocks it and commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IDomainPackage domainPackage = Enclosing_Instance.DataModel.FocalDomainPackage;
					
					domainPackage.removeFromDataModel();
					domainPackage.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddTableExecutive
		
		private class AddTableExecutive : IFeatureExecutive
		{
			public AddTableExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Works in two steps that depend on focus. With a schema focused it adds a table to
			/// that schema and commits. With a table focused it renames the table if it has no
			/// stored name, then commits. With any other focus neither commit nor abort runs, and
			/// the transitory store is left as it is.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.schemaHasFocus())
				{
					Enclosing_Instance.DataModel.FocalSchema.addTable();
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.tableHasFocus())
				{
					ITable table = Enclosing_Instance.DataModel.FocalTable;
					
					// rename runs only for a table without a stored name; a table that already has
					// one keeps it, and this branch only commits.
					if (!table.hasStoredName())
						table.rename();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditTableExecutive
		
		private class EditTableExecutive : IFeatureExecutive
		{
			public EditTableExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the table interaction on the focal table, with the table advisor given the
			/// store connection.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					ITable table = Enclosing_Instance.DataModel.FocalTable;
					// LoadComplete is cleared on the focal table before its advisor is built and
					// the interaction starts.
					table.LoadComplete = false;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionTableAdvisor(table, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(table, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveTableExecutive
		
		private class RemoveTableExecutive : IFeatureExecutive
		{
			public RemoveTableExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// After the table is detached from its schema, its implicit relationships are removed
			/// too, then the table is blocked and the model committed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					ITable table = Enclosing_Instance.DataModel.FocalTable;
					
					table.removeFromSchema();
					table.removeAllImplicitRelationships();
					table.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddDomainExecutive
		
		private class AddDomainExecutive : IFeatureExecutive
		{
			public AddDomainExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Same two-step pattern as AddTableExecutive: a focused domain package gets a new
			/// domain, and a focused domain without a stored name is renamed. Other focus neither
			/// commits nor aborts.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.domainPackageHasFocus())
				{
					Enclosing_Instance.DataModel.FocalDomainPackage.addDomain();
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.domainHasFocus())
				{
					IDomain domain = Enclosing_Instance.DataModel.FocalDomain;
					
					if (!domain.hasStoredName())
						domain.rename();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditDomainExecutive
		
		private class EditDomainExecutive : IFeatureExecutive
		{
			public EditDomainExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the domain interaction on the focal domain.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IDomain domain = Enclosing_Instance.DataModel.FocalDomain;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionDomainAdvisor(domain, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(domain, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: EditDomainCheckConstraintExecutive
		
		private class EditDomainCheckConstraintExecutive : IFeatureExecutive
		{
			public EditDomainCheckConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Uses interactWithDomain rather than interact, with the same value-constraint advisor
			/// that EditCheckConstraintExecutive passes to interact.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IValueConstraint focalConstraint = Enclosing_Instance.DataModel.FocalValueConstraint;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionValueConstraintAdvisor(focalConstraint, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interactWithDomain(focalConstraint, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveDomainExecutive
		
		private class RemoveDomainExecutive : IFeatureExecutive
		{
			public RemoveDomainExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Detaches the focal domain from its domain package, blocks it and commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IDomain domain = Enclosing_Instance.DataModel.FocalDomain;
					
					domain.removeFromDomainPackage();
					domain.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddColumnExecutive
		
		private class AddColumnExecutive : IFeatureExecutive
		{
			public AddColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Table focus may cover several tables: FocalTables is walked, each table gets one new
			/// column, and a single commit covers all of them, so three selected tables give three
			/// new columns and one commit. With a column focused, it is renamed if it has no stored
			/// name and moved to the next available ordinal position before the commit. Any other
			/// focus leaves the store untouched.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.tableHasFocus())
				{
					ITable[] tables = Enclosing_Instance.DataModel.FocalTables;
					int tableCount = tables.Length;
					
					for (int i = 0; i < tableCount; i++)
						tables[i].addColumn();
					
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.columnHasFocus())
				{
					IColumn column = Enclosing_Instance.DataModel.FocalColumn;
					
					if (!column.hasStoredName())
						column.rename();
					
					// Runs on every pass through this branch, after any rename, including for
					// columns that already had a stored name.
					Enclosing_Instance.DataModel.FocalColumn.setOrdinalPositionToNextAvailable();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditColumnExecutive
		
		private class EditColumnExecutive : IFeatureExecutive
		{
			public EditColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the column interaction on the focal column.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IColumn column = Enclosing_Instance.DataModel.FocalColumn;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionColumnAdvisor(column, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(column, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveColumnExecutive
		
		private class RemoveColumnExecutive : IFeatureExecutive
		{
			public RemoveColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Delegates to removeFocalColumn, which also removes the explicit relationship of any
			/// foreign key the column belongs to, then commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					Enclosing_Instance.removeFocalColumn();
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: FindExplicitRelationship
		
		/// <summary>
		/// Key-constraint consumer used by removeFocalColumn. Constraints that are not foreign keys
		/// are ignored, and each foreign key constraint overwrites the stored relationship, so
		/// after enumeration ExplicitRelationship holds the relationship of the last foreign key
		/// seen, or null if there was none.
		/// </summary>
		private class FindExplicitRelationship : IKeyConstraintConsumer
		{
			public FindExplicitRelationship(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Null until a foreign key constraint is consumed.
			/// </summary>
			private IExplicitRelationship explicitRelationship = null;
			private ModelEditingServices enclosingInstance;
			internal virtual IExplicitRelationship ExplicitRelationship
			{
				get
				{
					return explicitRelationship;
				}
				
			}
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary> Consumes a key constraint.
			/// 
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				
				// The relationship is cast to IExplicitRelationship, so a foreign key constraint
				// is expected to belong to an explicit relationship; any other relationship type
				// makes the cast throw.
				if (keyConstraint.isForeignKeyConstraint())
					this.explicitRelationship = (IExplicitRelationship) ((IForeignKeyConstraint) keyConstraint).getRelationship();
			}
		}
		#endregion
		
		#region Nested type: RelocateCheckConstraintExecutive
		
		private class RelocateCheckConstraintExecutive : IFeatureExecutive
		{
			public RelocateCheckConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Relocating a check constraint only aborts the transitory store, whatever the focus.
			/// The index constraint, schema, table and trigger relocate executives do the same.
			/// </summary>
			public virtual void  execute()
			{
				Enclosing_Instance.abortDataModel();
			}
		}
		#endregion
		
		#region Nested type: RelocateColumnExecutive
		
		private class RelocateColumnExecutive : IFeatureExecutive
		{
			public RelocateColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Relocating a column is handled as removing it from its current entity through
			/// removeFocalColumn, including the explicit relationship of any foreign key it belongs
			/// to, followed by a commit. No column is added anywhere here.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					Enclosing_Instance.removeFocalColumn();
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: RelocateIndexConstraintExecutive
		
		private class RelocateIndexConstraintExecutive : IFeatureExecutive
		{
			public RelocateIndexConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Aborts whatever the focus.
			/// </summary>
			public virtual void  execute()
			{
				Enclosing_Instance.abortDataModel();
			}
		}
		#endregion
		
		#region Nested type: RelocateReferenceConstraintExecutive
		
		private class RelocateReferenceConstraintExecutive : IFeatureExecutive
		{
			public RelocateReferenceConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Detaches the focal reference constraint from its table, blocks it and commits, the
			/// same steps RelocateUniqueConstraintExecutive uses. Unlike
			/// RemoveReferenceConstraintExecutive, the owning relationship is not removed.
			/// </summary>
			public virtual void  execute()
			{
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IReferenceConstraint referenceConstraint = Enclosing_Instance.DataModel.FocalReferenceConstraint;
					
					referenceConstraint.removeFromTable();
					referenceConstraint.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: RelocateRelationshipExecutive
		
		private class RelocateRelationshipExecutive : IFeatureExecutive
		{
			public RelocateRelationshipExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Runs two store cycles. If the focal relationship is explicit, its reference
			/// constraint is detached from its table and that change is committed first. The
			/// persistent seed is then reset, the transitory store refreshed and the focal
			/// relationship read again. If it now reports itself implicit, promotion against its
			/// table's keys is tried and committed; otherwise the store is aborted. A relationship
			/// that is implicit from the start skips the first commit.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IRelationship relationship = Enclosing_Instance.DataModel.FocalRelationship;
					
					if (relationship.isExplicitRelationship())
					{
						relationship.getReferenceConstraint().removeFromTable();
						
						Enclosing_Instance.commitDataModel();
					}
					
					// Runs whether or not the first commit happened.
					Enclosing_Instance.resetPersistentModelStoreSeed();
					Enclosing_Instance.refreshDataModel();
					
					// Read again after the refresh; the value taken before it is not reused.
					relationship = Enclosing_Instance.DataModel.FocalRelationship;
					
					if (relationship.ImplicitRelationship)
					{
						// The returned relationship is not used; the commit that follows persists
						// whatever promoteRelationship changed in the model.
						Enclosing_Instance.attemptImplicitRelationshipPromotion((IImplicitRelationship) relationship);
						Enclosing_Instance.commitDataModel();
					}
					else
						Enclosing_Instance.abortDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: RelocateSchemaExecutive
		
		private class RelocateSchemaExecutive : IFeatureExecutive
		{
			public RelocateSchemaExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Aborts whatever the focus.
			/// </summary>
			public virtual void  execute()
			{
				Enclosing_Instance.abortDataModel();
			}
		}
		#endregion
		
		#region Nested type: RelocateTableExecutive
		
		private class RelocateTableExecutive : IFeatureExecutive
		{
			public RelocateTableExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Aborts whatever the focus.
			/// </summary>
			public virtual void  execute()
			{
				Enclosing_Instance.abortDataModel();
			}
		}
		#endregion
		
		#region Nested type: RelocateTriggerExecutive
		
		private class RelocateTriggerExecutive : IFeatureExecutive
		{
			public RelocateTriggerExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Aborts whatever the focus.
			/// </summary>
			public virtual void  execute()
			{
				Enclosing_Instance.abortDataModel();
			}
		}
		#endregion
		
		#region Nested type: RelocateUniqueConstraintExecutive
		
		private class RelocateUniqueConstraintExecutive : IFeatureExecutive
		{
			public RelocateUniqueConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Same steps as RemoveUniqueConstraintExecutive: detach the focal unique constraint
			/// from its table, block it and commit.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IUniqueConstraint uniqueConstraint = Enclosing_Instance.DataModel.FocalUniqueConstraint;
					
					uniqueConstraint.removeFromTable();
					uniqueConstraint.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddNonIdentifyingRelationshipExecutive
		
		private class AddNonIdentifyingRelationshipExecutive : IFeatureExecutive
		{
			public AddNonIdentifyingRelationshipExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Expects the relationship being added to be the focal one. A null focal relationship
			/// aborts, and an explicit one is committed unchanged. An implicit one is marked
			/// non-identifying, flagged with modified, and promotion is attempted. If it stays
			/// implicit, because its table has neither a primary nor a unique key, and has no
			/// stored name, it is renamed before the commit.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IRelationship focalRelationship = Enclosing_Instance.DataModel.FocalRelationship;
					
					if (focalRelationship == null)
						Enclosing_Instance.abortDataModel();
					else
					{
						if (focalRelationship.ImplicitRelationship)
						{
							IImplicitRelationship implicitRelationship = Enclosing_Instance.DataModel.FocalImplicitRelationship;
							implicitRelationship.setAsNonIdentifyingRelationship();
							implicitRelationship.modified();
							
							IRelationship resultingRelationship = Enclosing_Instance.attemptImplicitRelationshipPromotion(implicitRelationship);
							
							if (resultingRelationship.ImplicitRelationship)
							{
								// When promotion returns its argument unchanged,
								// resultingRelationship and implicitRelationship are the same
								// object, so the stored-name test and the rename concern one
								// relationship.
								if (!resultingRelationship.hasStoredName())
									implicitRelationship.rename();
							}
						}
						
						Enclosing_Instance.commitDataModel();
					}
				}
			}
		}
		#endregion
		
		#region Nested type: AddIdentifyingRelationshipExecutive
		
		private class AddIdentifyingRelationshipExecutive : IFeatureExecutive
		{
			public AddIdentifyingRelationshipExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Same flow as AddNonIdentifyingRelationshipExecutive, but the implicit relationship
			/// is marked identifying. If the relationship returned by promotion reports itself
			/// non-identifying, the transitory store is refreshed from the persistent one and the
			/// non-identifying executive runs instead, reading the focus again and committing. A
			/// result that is still implicit and has no stored name is renamed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IRelationship focalRelationship = Enclosing_Instance.DataModel.FocalRelationship;
					
					if (focalRelationship == null)
						Enclosing_Instance.abortDataModel();
					else
					{
						// Reads FocalRelationship again rather than the local; the null check
						// above was made on the same property.
						if (Enclosing_Instance.DataModel.FocalRelationship.ImplicitRelationship)
						{
							IImplicitRelationship implicitRelationship = Enclosing_Instance.DataModel.FocalImplicitRelationship;
							implicitRelationship.setAsIdentifyingRelationship();
							implicitRelationship.modified();
							
							IRelationship resultingRelationship = Enclosing_Instance.attemptImplicitRelationshipPromotion(implicitRelationship);
							
							if (resultingRelationship.NonIdentifyingRelationship)
							{
								Enclosing_Instance.refreshDataModel();
								// A new executive is made through the virtual factory method, so a
								// subclass override of
								// createAddNonIdentifyingRelationshipExecutive is what runs here.
								Enclosing_Instance.createAddNonIdentifyingRelationshipExecutive().execute();
							}
							else if (resultingRelationship.ImplicitRelationship)
							{
								if (!resultingRelationship.hasStoredName())
									implicitRelationship.rename();
							}
						}
						
						// Also runs after the delegated executive has committed, so that path
						// commits twice.
						Enclosing_Instance.commitDataModel();
					}
				}
			}
		}
		#endregion
		
		#region Nested type: EditRelationshipExecutive
		
		private class EditRelationshipExecutive : IFeatureExecutive
		{
			public EditRelationshipExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Like EditSchemaExecutive, turns action visibility off first, even when the store is
			/// then aborted, and then opens the relationship interaction.
			/// </summary>
			public virtual void  execute()
			{
				
				Enclosing_Instance.disableActionVisibility();
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IRelationship relationship = Enclosing_Instance.DataModel.FocalRelationship;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionRelationshipAdvisor(relationship, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(relationship, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveRelationshipExecutive
		
		private class RemoveRelationshipExecutive : IFeatureExecutive
		{
			public RemoveRelationshipExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Unlike the other remove executives, the relationship is blocked before
			/// removeFromOwner is called, then the model is committed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IRelationship relationship = Enclosing_Instance.DataModel.FocalRelationship;
					
					relationship.setAsDirectActionBlocked();
					relationship.removeFromOwner();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddViewDependencyExecutive
		
		private class AddViewDependencyExecutive : IFeatureExecutive
		{
			public AddViewDependencyExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// For an implicit focal view dependency, modified is called, and only when the client
			/// view's SQL can be decomposed is the dependency promoted into derived view columns.
			/// An explicit dependency, or a view whose SQL is not decomposable, is committed
			/// without further change.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					if (Enclosing_Instance.DataModel.FocalViewDependency.ImplicitViewDependency)
					{
						IImplicitViewDependency implicitViewDependency = Enclosing_Instance.DataModel.FocalImplicitViewDependency;
						implicitViewDependency.modified();
						
						// The promotion result is not used; the commit below persists the view
						// columns and rebuilt SQL it produced.
						if (implicitViewDependency.Client.isSqlStatementDecomposeable())
							Enclosing_Instance.attemptImplicitViewDepdendencyPromotion(implicitViewDependency);
					}
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveViewDependencyExecutive
		
		private class RemoveViewDependencyExecutive : IFeatureExecutive
		{
			public RemoveViewDependencyExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Reparses the client view's SQL first, so decomposability is judged on the current
			/// statement. If decomposable, the explicit dependency named like the focal one is
			/// preferred: it is blocked, as is its associated implicit dependency if any, and
			/// removed. Without one, the focal dependency itself is blocked and removed. The SQL is
			/// then rebuilt. With a non-decomposable view or no focused dependency nothing is
			/// removed, but the store is still committed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IViewDependency viewDependency = Enclosing_Instance.DataModel.FocalViewDependency;
					
					if (viewDependency != null)
					{
						IView clientView = viewDependency.Client;
						
						clientView.parseSQLStatement();
						
						if (clientView.isSqlStatementDecomposeable())
						{
							IViewDependency explicitViewDependency = clientView.getExplicitViewDependency(viewDependency.getName());
							
							if (explicitViewDependency != null)
							{
								// The associated implicit dependency is blocked but not removed;
								// only the explicit one is passed to removeFromOwner.
								explicitViewDependency.setAsDirectActionBlocked();
								
								IViewDependency implicitViewDependency = ((IExplicitViewDependency) explicitViewDependency).AssociatedImplicitViewDependency;
								
								if (implicitViewDependency != null)
									implicitViewDependency.setAsDirectActionBlocked();
								
								explicitViewDependency.removeFromOwner();
							}
							else
							{
								viewDependency.setAsDirectActionBlocked();
								viewDependency.removeFromOwner();
							}
							
							// Rebuilt after either removal path, and only inside the decomposable
							// branch.
							clientView.buildSQLStatement();
						}
					}
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: UpdateViewDependencyExecutive
		
		private class UpdateViewDependencyExecutive : IFeatureExecutive
		{
			public UpdateViewDependencyExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Calls forceToModified on the focal view dependency, with no other change, and
			/// commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IViewDependency viewDependency = Enclosing_Instance.DataModel.FocalViewDependency;
					viewDependency.forceToModified();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddTriggerExecutive
		
		private class AddTriggerExecutive : IFeatureExecutive
		{
			public AddTriggerExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Two-step pattern: a focused table gets a new trigger, and a focused trigger without
			/// a stored name is renamed. Other focus neither commits nor aborts.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.tableHasFocus())
				{
					Enclosing_Instance.DataModel.FocalTable.addTrigger();
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.triggerHasFocus())
				{
					ITrigger trigger = Enclosing_Instance.DataModel.FocalTrigger;
					
					if (!trigger.hasStoredName())
						trigger.rename();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditTriggerExecutive
		
		private class EditTriggerExecutive : IFeatureExecutive
		{
			public EditTriggerExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Uses interact; EditViewTriggerExecutive builds the same trigger advisor but uses
			/// interactWithView.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					ITrigger trigger = Enclosing_Instance.DataModel.FocalTrigger;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionTriggerAdvisor(trigger, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(trigger, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveTriggerExecutive
		
		private class RemoveTriggerExecutive : IFeatureExecutive
		{
			public RemoveTriggerExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Detaches the focal trigger from its entity, blocks it and commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					ITrigger trigger = Enclosing_Instance.DataModel.FocalTrigger;
					
					trigger.removeFromEntity();
					trigger.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditIndexConstraintExecutive
		
		private class EditIndexConstraintExecutive : IFeatureExecutive
		{
			public EditIndexConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the index constraint interaction on the focal index constraint.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IIndexConstraint indexConstraint = Enclosing_Instance.DataModel.FocalIndexConstraint;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionIndexConstraintAdvisor(indexConstraint, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(indexConstraint, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveIndexConstraintExecutive
		
		private class RemoveIndexConstraintExecutive : IFeatureExecutive
		{
			public RemoveIndexConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// The local named uniqueConstraint holds the focal index constraint; it is detached
			/// from its table, blocked and committed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IIndexConstraint uniqueConstraint = Enclosing_Instance.DataModel.FocalIndexConstraint;
					
					uniqueConstraint.removeFromTable();
					uniqueConstraint.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditUniqueConstraintExecutive
		
		private class EditUniqueConstraintExecutive : IFeatureExecutive
		{
			public EditUniqueConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the unique constraint interaction on the focal unique constraint.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IUniqueConstraint uniqueConstraint = Enclosing_Instance.DataModel.FocalUniqueConstraint;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionUniqueConstraintAdvisor(uniqueConstraint, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(uniqueConstraint, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveUniqueConstraintExecutive
		
		private class RemoveUniqueConstraintExecutive : IFeatureExecutive
		{
			public RemoveUniqueConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Detaches the focal unique constraint from its table, blocks it and commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IUniqueConstraint uniqueConstraint = Enclosing_Instance.DataModel.FocalUniqueConstraint;
					
					uniqueConstraint.removeFromTable();
					uniqueConstraint.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditReferenceConstraintExecutive
		
		private class EditReferenceConstraintExecutive : IFeatureExecutive
		{
			public EditReferenceConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the reference constraint interaction on the focal reference constraint.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IReferenceConstraint referenceConstraint = Enclosing_Instance.DataModel.FocalReferenceConstraint;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionReferenceConstraintAdvisor(referenceConstraint, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(referenceConstraint, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveReferenceConstraintExecutive
		
		private class RemoveReferenceConstraintExecutive : IFeatureExecutive
		{
			public RemoveReferenceConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Removes the whole relationship the reference constraint belongs to from its owner,
			/// rather than detaching only the constraint, then blocks the constraint before
			/// committing.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IReferenceConstraint referenceConstraint = Enclosing_Instance.DataModel.FocalReferenceConstraint;
					
					referenceConstraint.getRelationship().removeFromOwner();
					referenceConstraint.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditCheckConstraintExecutive
		
		private class EditCheckConstraintExecutive : IFeatureExecutive
		{
			public EditCheckConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Uses interact with the value-constraint advisor; EditDomainCheckConstraintExecutive
			/// passes the same advisor type to interactWithDomain.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IValueConstraint valueConstraint = Enclosing_Instance.DataModel.FocalValueConstraint;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionValueConstraintAdvisor(valueConstraint, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(valueConstraint, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveCheckConstraintExecutive
		
		private class RemoveCheckConstraintExecutive : IFeatureExecutive
		{
			public RemoveCheckConstraintExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// The focal value constraint is removed through removeFromTable, blocked and
			/// committed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IValueConstraint valueConstraint = Enclosing_Instance.DataModel.FocalValueConstraint;
					
					valueConstraint.removeFromTable();
					valueConstraint.setAsDirectActionBlocked();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddStoredProcedurePackageExecutive
		
		private class AddStoredProcedurePackageExecutive : IFeatureExecutive
		{
			public AddStoredProcedurePackageExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// With a schema focused, a package is added and one stored procedure is created in it
			/// straight away, so a package added from this path never starts empty. With a package
			/// focused, it is renamed if it has no stored name. Any other focus neither commits nor
			/// aborts.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.schemaHasFocus())
				{
					Enclosing_Instance.DataModel.FocalSchema.addStoredProcedurePackage().addStoredProcedure();
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.storedProcedurePackageHasFocus())
				{
					IStoredProcedurePackage storedProcedurePackage = Enclosing_Instance.DataModel.FocalStoredProcedurePackage;
					
					if (!storedProcedurePackage.hasStoredName())
						storedProcedurePackage.rename();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: AddStoredProcedureExecutive
		
		private class AddStoredProcedureExecutive : IFeatureExecutive
		{
			public AddStoredProcedureExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Adds a procedure to the focal package only when a package has focus. With other
			/// focus nothing is committed or aborted, and unlike the other add executives there is
			/// no rename step.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.storedProcedurePackageHasFocus())
				{
					Enclosing_Instance.DataModel.FocalStoredProcedurePackage.addStoredProcedure();
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditStoredProcedureExecutive
		
		private class EditStoredProcedureExecutive : IFeatureExecutive
		{
			public EditStoredProcedureExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the stored procedure interaction on the focal stored procedure.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IStoredProcedure storedProcedure = Enclosing_Instance.DataModel.FocalStoredProcedure;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionStoredProcedureAdvisor(storedProcedure, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(storedProcedure, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: EditStoredProcedurePackageExecutive
		
		private class EditStoredProcedurePackageExecutive : IFeatureExecutive
		{
			public EditStoredProcedurePackageExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the stored procedure package interaction on the focal package.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IStoredProcedurePackage storedProcedurePackage = Enclosing_Instance.DataModel.FocalStoredProcedurePackage;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionStoredProcedurePackageAdvisor(storedProcedurePackage, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interact(storedProcedurePackage, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: AddViewExecutive
		
		private class AddViewExecutive : IFeatureExecutive
		{
			public AddViewExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Two-step pattern: a focused schema gets a new view, and a focused view without a
			/// stored name is renamed. Other focus neither commits nor aborts.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.schemaHasFocus())
				{
					Enclosing_Instance.DataModel.FocalSchema.addView();
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.viewHasFocus())
				{
					IView view = Enclosing_Instance.DataModel.FocalView;
					
					if (!view.hasStoredName())
						view.rename();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditViewExecutive
		
		private class EditViewExecutive : IFeatureExecutive
		{
			public EditViewExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the view interaction on the focal view.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IView view = Enclosing_Instance.DataModel.FocalView;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionViewAdvisor(view, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(view, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveViewExecutive
		
		private class RemoveViewExecutive : IFeatureExecutive
		{
			public RemoveViewExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// A null focal view skips the removal but still commits. Otherwise the view is
			/// detached from its schema, its implicit view dependencies are removed, and it is
			/// blocked.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IView view = Enclosing_Instance.DataModel.FocalView;
					
					if (view != null)
					{
						view.removeFromSchema();
						view.removeAllImplicitViewDependencies();
						view.setAsDirectActionBlocked();
					}
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveViewColumnExecutive
		
		private class RemoveViewColumnExecutive : IFeatureExecutive
		{
			public RemoveViewColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Expects the focal column to belong to a view: its owning entity is cast to IView,
			/// which throws for any other entity. The SQL is parsed first, and only a decomposable
			/// statement lets the column be removed, blocked and the SQL rebuilt without it. A null
			/// column or a non-decomposable view leaves the model unchanged, yet the store is still
			/// committed.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IColumn column = Enclosing_Instance.DataModel.FocalColumn;
					
					if (column != null)
					{
						IView view = (IView) column.getOwningEntity();
						view.parseSQLStatement();
						
						if (view.isSqlStatementDecomposeable())
						{
							column.removeFromEntity();
							column.setAsDirectActionBlocked();
							
							view.buildSQLStatement();
						}
					}
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditViewColumnExecutive
		
		private class EditViewColumnExecutive : IFeatureExecutive
		{
			public EditViewColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// FocalColumn is cast to IViewColumn, so the focus must be a view column; the view
			/// column advisor is then used.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					IViewColumn column = (IViewColumn) Enclosing_Instance.DataModel.FocalColumn;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionViewColumnAdvisor(column, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(column, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: EditViewTriggerExecutive
		
		private class EditViewTriggerExecutive : IFeatureExecutive
		{
			public EditViewTriggerExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Same trigger advisor as EditTriggerExecutive, but the interaction goes through
			/// interactWithView.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					ITrigger trigger = Enclosing_Instance.DataModel.FocalTrigger;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionTriggerAdvisor(trigger, Enclosing_Instance.UserInteractionConnection, Enclosing_Instance.ModelEditingService);
					Enclosing_Instance.UserInteractionConnection.interactWithView(trigger, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: AddTableSpaceExecutive
		
		private class AddTableSpaceExecutive : IFeatureExecutive
		{
			public AddTableSpaceExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Two-step pattern: a focused database gets a new table space, and a focused table
			/// space without a stored name is renamed. Other focus neither commits nor aborts.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else if (Enclosing_Instance.DataModel.databaseHasFocus())
				{
					Enclosing_Instance.DataModel.FocalDatabase.addTableSpace();
					Enclosing_Instance.commitDataModel();
				}
				else if (Enclosing_Instance.DataModel.tableSpaceHasFocus())
				{
					ITableSpace tablespace = Enclosing_Instance.DataModel.FocalTableSpace;
					
					if (!tablespace.hasStoredName())
						tablespace.rename();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: EditTableSpaceExecutive
		
		private class EditTableSpaceExecutive : IFeatureExecutive
		{
			public EditTableSpaceExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Opens the table space interaction on the focal table space.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IModelStoreDataModelConnection modelEditingService = Enclosing_Instance.ModelEditingService;
					ITableSpace tableSpace = Enclosing_Instance.DataModel.FocalTableSpace;
					IUserInteractionConnection userInteractionConnection = Enclosing_Instance.UserInteractionConnection;
					IModelStoreInteractionAdvisor interactionAdvisor = new ModelStoreInteractionTableSpaceAdvisor(tableSpace, userInteractionConnection, modelEditingService);
					userInteractionConnection.interact(tableSpace, interactionAdvisor);
				}
			}
		}
		#endregion
		
		#region Nested type: RemoveTableSpaceDependencyExecutive
		
		private class RemoveTableSpaceDependencyExecutive : IFeatureExecutive
		{
			public RemoveTableSpaceDependencyExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Only calls setAsDirectActionBlocked on the focal table space dependency, if there is
			/// one. No removal call is made, and the store is committed either way.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					ITableSpaceDependency tableSpaceDependency = Enclosing_Instance.DataModel.FocalTableSpaceDependency;
					if (tableSpaceDependency != null)
						tableSpaceDependency.setAsDirectActionBlocked();
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
		
		#region Nested type: UpdateColumnExecutive
		
		private class UpdateColumnExecutive : IFeatureExecutive
		{
			public UpdateColumnExecutive(ModelEditingServices enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ModelEditingServices enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ModelEditingServices enclosingInstance;
			public ModelEditingServices Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Calls forceToModified on the focal column, with no other change, and commits.
			/// </summary>
			public virtual void  execute()
			{
				
				if (Enclosing_Instance.DataModel.hasNoFocus())
					Enclosing_Instance.abortDataModel();
				else
				{
					IColumn column = Enclosing_Instance.DataModel.FocalColumn;
					column.forceToModified();
					
					Enclosing_Instance.commitDataModel();
				}
			}
		}
		#endregion
	}
}
