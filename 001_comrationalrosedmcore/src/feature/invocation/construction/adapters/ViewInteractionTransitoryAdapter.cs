/*
 * Adapts a data-model view object, held by the base class as abstractDataModelElement, to the
 * view-interaction interface used by editing code. Most setters change the underlying view only
 * when the value differs and the view's SQL statement is decomposable, and then call
 * buildSQLStatement so the stored SQL is regenerated from the changed parts. Setting SQL directly
 * works the other way. It clears the columns, the implicit dependencies and the where clause, and
 * if the text is invalid it marks the statement non-decomposable, which stops those structured
 * setters from taking effect. Members, columns, joins and triggers are returned as iterators over
 * the view, and they share the base class's advisor and user-interaction connection. When this
 * adapter stands for a member of another view, setAssociatedView must be called before
 * CorrelationName or the short code name is changed, because those renames are forwarded to that
 * associated view.
 */
using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	/// <summary>
	/// Wraps one data-model view. The adapter keeps only showAllSchema, the correlation name, its
	/// code name and the associated view; every other value is read from the wrapped view on each
	/// access.
	/// </summary>
	public class ViewInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction
	{
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction Schema
		{
			get
			{
				// Builds a new schema adapter on every read rather than caching one, so two reads
				// return different adapter objects over the same schema.
				return createSchemaInteractionTransitoryAdapter(View.getOwningSchema());
			}
			
		}
		public virtual bool Updateable
		{
			get
			{
				return View.Updateable;
			}
			
			set
			{
				// An unchanged value skips the rebuild. When the statement is not decomposable the
				// flag cannot be regenerated into SQL, so the set is ignored and the getter keeps
				// returning the old value.
				if (View.Updateable != value && View.isSqlStatementDecomposeable())
				{
					View.Updateable = value;
					buildSQLStatement();
				}
			}
			
		}
		public virtual int CheckOption
		{
			get
			{
				return View.CheckOption;
			}
			
			set
			{
				// The comparison uses the value narrowed to SByte, so under the default unchecked
				// conversion 256 becomes 0 and counts as unchanged if the stored option is 0.
				if (View.CheckOption != ((System.SByte) value) && View.isSqlStatementDecomposeable())
				{
					View.CheckOption = (System.SByte) value;
					buildSQLStatement();
				}
			}
			
		}
		public virtual System.String SQL
		{
			get
			{
				return View.SQLStatement;
			}
			
			set
			{
				// Any change first discards the derived structure: columns, implicit dependencies
				// and the where clause are cleared before the new text is checked.
				if (!View.SQLStatement.Equals(value))
				{
					View.removeAllTheColumnsAndImplicitViewDependencies();
					View.WhereClause = "";
					if (View.isSQLStatementValid(value))
						View.SQLStatement = value;
					else
					{
						// Invalid text is still stored, but the view is marked non-decomposable.
						// After that, Updateable, CheckOption, WhereClause, Snapshot, Distinct and
						// setName stop taking effect, and nothing in this class sets the flag
						// back.
						View.setSqlStatementDecomposeable(false);
						View.SQLStatement = value;
					}
				}
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction Database
		{
			get
			{
				// Walks from the view to its owning schema and then to that schema's database, and
				// wraps the database in a new adapter on each read.
				return createDatabaseInteractionTransitoryAdapter(View.getOwningSchema().OwningDatabase);
			}
			
		}
		/// <summary>
		/// This flag only changes which schemas querySchemasContainingAvailableEntities returns.
		/// </summary>
		public virtual bool ShowAllSchema
		{
			get
			{
				return showAllSchema;
			}
			
			set
			{
				showAllSchema = value;
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityIterator ViewMembers
		{
			get
			{
				// The two lists stay parallel: entry i of entityVector is the supplier of the
				// dependency at entry i of viewDependencyVector.
				System.Collections.ArrayList entityVector = new System.Collections.ArrayList(10);
				System.Collections.ArrayList viewDependencyVector = new System.Collections.ArrayList(10);
				
				// Implicit dependencies are enumerated before explicit ones, so they come first in
				// the resulting iterator.
				View.enumerateImplicitViewDependencies(new AnonymousClassIViewDependencyConsumer(entityVector, viewDependencyVector, this));
				View.enumerateExplicitViewDependencies(new AnonymousClassIViewDependencyConsumer1(entityVector, viewDependencyVector, this));
				
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.EntityIterator(this, entityVector, viewDependencyVector, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual System.String WhereClause
		{
			get
			{
				return View.WhereClause;
			}
			
			set
			{
				// Same guard as the other structured setters: no change, or a non-decomposable
				// statement, leaves the where clause untouched and skips the rebuild.
				if (!View.WhereClause.Equals(value) && View.isSqlStatementDecomposeable())
				{
					View.WhereClause = value;
					buildSQLStatement();
				}
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewColumnIterator ViewColumns
		{
			get
			{
				// Iterates the view's own columns. EntityColumns, by contrast, is built from this
				// interaction object.
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.ViewColumnIterator(View, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		
		/// <summary>
		/// Both constructors pass an IView to the base class, so this cast expects the base element
		/// to be that same view.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView View
		{
			get
			{
				return (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView) abstractDataModelElement;
			}
			
		}
		public virtual System.String CorrelationName
		{
			get
			{
				return correlationName;
			}
			
			set
			{
				// The comparison ignores case, so renaming "Emp" to "EMP" is neither forwarded nor
				// stored. The associated view renames its dependency first, so if that throws,
				// correlationName keeps its old value. This branch requires setAssociatedView to
				// have been called.
				if (CorrelationName != null && !CorrelationName.ToUpper().Equals(value.ToUpper()))
				{
					getAssociatedView().dependencyNameChange(CorrelationName, value);
					correlationName = value;
				}
				else if (CorrelationName == null)
					correlationName = value;
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITriggerIterator Triggers
		{
			get
			{
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.TriggerIterator(View, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual bool IsSnapshot
		{
			get
			{
				// Reading goes through IsSnapshot; writing goes through the separate set-only
				// Snapshot property.
				return View.SnapShot;
			}
			
		}
		public virtual bool Snapshot
		{
			set
			{
				// Snapshot is rebuilt only when the value changes and the statement is
				// decomposable, like the other structured flags.
				if (View.SnapShot != value && View.isSqlStatementDecomposeable())
				{
					View.SnapShot = value;
					buildSQLStatement();
				}
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityColumnIterator EntityColumns
		{
			get
			{
				// Passes this adapter, rather than the data view, so the iterator can reach entity
				// columns through the view's members.
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.EntityColumnIterator((com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction) this, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinIterator Joins
		{
			get
			{
				System.Collections.ArrayList joinVector = new System.Collections.ArrayList(10);
				// The consumer callback appends each join in the order the view enumerates them.
				View.enumerateJoins(new AnonymousClassIJoinConsumer(joinVector, this));
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin[] joins = new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin[joinVector.Count];
				joinVector.CopyTo(joins);
				// The iterator is built from joinVector itself.
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.JoinIterator(joinVector, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual bool Distinct
		{
			get
			{
				return View.Distinct;
			}
			
			set
			{
				// An unchanged value or a non-decomposable statement leaves Distinct untouched and
				// skips the rebuild.
				if (View.Distinct != value && View.isSqlStatementDecomposeable())
				{
					View.Distinct = value;
					buildSQLStatement();
				}
			}

		}
		public virtual System.String CorrelationCodeName
		{
			get
			{
				// Asks the associated view for the code name of the dependency that matches this
				// adapter's correlation name; setAssociatedView must have been called first.
				return getAssociatedView().getViewDepencyCodeName(CorrelationName);
			}
			
		}
		private bool showAllSchema = false;
		private System.String correlationName = null;
		
		/// <summary>
		/// The view whose dependency this adapter represents as a member. It stays null until
		/// setAssociatedView is called, and the correlation-name members rely on it.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction associatedView = null;
		
		public ViewInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(view, advisor
			, userInteractionConnection)
		{
			// Clears derived columns and implicit dependencies and re-validates the stored SQL
			// every time this constructor is used.
			initDependencyAndViewColumns();
		}
		
		public ViewInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection, System.Boolean initialize):base(view, advisor, userInteractionConnection)
		{
			// Passing false wraps the view without discarding its derived columns and dependencies
			// or touching its decomposable flag.
			if (initialize)
				initDependencyAndViewColumns();
		}
		
		private void  initDependencyAndViewColumns()
		{
			// A valid statement returns early without setting the decomposable flag, so a flag
			// that is already false stays false. Only an invalid statement changes it.
			View.removeAllTheColumnsAndImplicitViewDependencies();
			if (View.isSQLStatementValid(View.SQLStatement))
				return ;
			View.setSqlStatementDecomposeable(false);
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckOptionIterator queryAvailableCheckOptions()
		{
			System.Collections.ArrayList vector = new System.Collections.ArrayList(10);
			
			// The available options come from the owning database's definition and are copied in
			// the order that definition enumerates them.
			System.SByte[] checkOptions = View.getOwningSchema().OwningDatabase.getDatabaseDefinition().enumerateCheckOptions();
			for (int i = 0; i < checkOptions.Length; i++)
				vector.Add(checkOptions[i]);
			
			return new com.rational.rose.dm.core.feature.invocation.construction.iterators.CheckOptionIterator(vector.GetEnumerator());
		}
		
		/// <summary>
		/// Both query methods report the same decomposable flag.
		/// </summary>
		public virtual System.Boolean queryIsFromInfoAvailable()
		{
			return View.isSqlStatementDecomposeable();
		}
		
		public virtual System.Boolean queryIsColumnInfoAvailable()
		{
			return View.isSqlStatementDecomposeable();
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator querySchemasContainingAvailableEntities()
		{
			com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator schemas = null;
			
			// When true, every schema in the owning database is offered. Otherwise the list holds
			// only the owning schema, and the view is passed along with it.
			if (showAllSchema)
				schemas = new com.rational.rose.dm.core.feature.invocation.construction.iterators.SchemaIterator(View.getOwningSchema().OwningDatabase, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			else
			{
				System.Collections.ArrayList schemaVector = new System.Collections.ArrayList(10);
				schemaVector.Add(View.getOwningSchema());
				schemas = new com.rational.rose.dm.core.feature.invocation.construction.iterators.SchemaIterator(schemaVector, View);
			}
			return schemas;
		}
		
		public virtual void  addViewMember(com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction viewMember)
		{
			// Adds an implicit dependency by schema name and entity name, tries to promote it,
			// marks the view modified and then rebuilds the SQL. Unlike the property setters, this
			// does not check the decomposable flag.
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency imlicitViewDependency = View.addImplicitViewDependencyTo(viewMember.Schema.Name, viewMember.Name);
			View.attemptImplicitViewDepdendencyPromotion(imlicitViewDependency);
			View.modified();
			buildSQLStatement();
		}
		public virtual void  removeViewMember(com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction viewMember)
		{
			// Removal goes by correlation name, and implicit dependencies are checked first. If
			// the name matches neither kind, nothing is removed, but the view is still marked
			// modified and rebuilt.
			if (View.containsImplicitViewDependency(viewMember.CorrelationName))
				View.removeImplicitViewDependency(viewMember.CorrelationName);
			else if (View.containsExplicitViewDependency(viewMember.CorrelationName))
				View.getExplicitViewDependency(viewMember.CorrelationName).removeFromOwner();
			View.modified();
			buildSQLStatement();
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction addViewColumn()
		{
			// The new column's expression is set to its own name, so before the rebuild it reads
			// as a plain reference to a column of that name.
			com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction createdViewColumn = createViewColumnInteractionTransitoryAdapter(View.addColumn());
			createdViewColumn.Expression = createdViewColumn.Name;
			buildSQLStatement();
			return createdViewColumn;
		}
		public virtual void  removeViewColumn(com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction viewColumn)
		{
			// Removes the column by name and then rebuilds the SQL.
			View.removeColumn(viewColumn.Name);
			buildSQLStatement();
		}
		
		public virtual void setAssociatedView(com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction view)
		{
			associatedView = view;
		}
		
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction getAssociatedView()
		{
			return associatedView;
		}
		
		/// <summary>
		/// Renames the implicit or explicit dependency with that name. A name conflict is passed on
		/// to the caller as an editing error and the old name kept; otherwise the view is marked
		/// modified and rebuilt.
		/// </summary>
		public virtual void dependencyNameChange(System.String originalName, System.String newName)
		{
			// Implicit dependencies are searched first, so an explicit one with the same name is
			// not renamed. A name matching neither still leads to modified and a rebuild, while a
			// conflict throws before either happens.
			if (View.containsImplicitViewDependency(originalName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency viewDependency = View.getImplicitViewDependency(originalName);
				try
				{
					viewDependency.setName(newName);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException)
				{
					throw createInvalidOperationException(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.ELEMENT_NAMESPACE_CONFLICT);
				}
			}
			else if (View.containsExplicitViewDependency(originalName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency viewDependency = View.getExplicitViewDependency(originalName);
				try
				{
					viewDependency.setName(newName);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException)
				{
					throw createInvalidOperationException(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.ELEMENT_NAMESPACE_CONFLICT);
				}
			}
			View.modified();
			buildSQLStatement();
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction addTrigger()
		{
			// Triggers are added through the view's entity interface, and the result is wrapped in
			// a new trigger adapter.
			return createTriggerInteractionTransitoryAdapter(((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity) View).addTrigger());
		}
		
		public virtual bool removeTrigger(com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction trigger)
		{
			bool result = true;
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger dataModelTrigger = null;
			
			// The view returns null when no trigger has that name, and in that case the method
			// returns false.
			dataModelTrigger = View.removeTrigger(trigger.Name);
			
			if (dataModelTrigger == null)
				result = false;
			
			return result;
		}
		
		private DatabaseInteractionTransitoryAdapter createDatabaseInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
		{
			return new DatabaseInteractionTransitoryAdapter(database, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		private SchemaInteractionTransitoryAdapter createSchemaInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema)
		{
			return new SchemaInteractionTransitoryAdapter(schema, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		private ViewColumnInteractionTransitoryAdapter createViewColumnInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			return new ViewColumnInteractionTransitoryAdapter(column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IJoinInteraction addJoin()
		{
			// Join add and remove go straight to the view and, unlike column and member changes,
			// do not call buildSQLStatement here.
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin join = View.addJoin();
            return new JoinInteractionTransitoryAdapter(join, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		
		public virtual void  removeJoin(com.rational.rose.dm.core.collaboration.interaction.modelElements.IJoinInteraction join)
		{
			View.removeJoin(join.Name);
		}
		
		private TriggerInteractionTransitoryAdapter createTriggerInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger)
		{
			return new TriggerInteractionTransitoryAdapter(trigger, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		
		public virtual void  importColumn(com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction columnInteraction)
		{
			// The new column is marked derived from the source column's correlated name, so the
			// rebuilt SQL can refer to it by that name.
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn) View.addColumn();
			viewColumn.setAsDerived(columnInteraction.CorrelatedName);
			// Resolves the source column by name: first the schema in the owning database, then a
			// table of that name, falling back to a view only when no table matches.
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema = View.getOwningSchema().OwningDatabase.getSchema(columnInteraction.Entity.Schema.Name);
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity entity;
			if (schema.containsTable(columnInteraction.Entity.Name))
				entity = schema.getTable(columnInteraction.Entity.Name);
			else
				entity = schema.getView(columnInteraction.Entity.Name);
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column = entity.getColumn(columnInteraction.Name);
			// The dependency is recorded under the source entity's correlation name, tying the
			// column to that view member.
			viewColumn.addDependingColumn(columnInteraction.Entity.CorrelationName, column);
			buildSQLStatement();
		}
		
		public virtual void  buildSQLStatement()
		{
			// All rebuilds go through this method, which regenerates the stored SQL from the
			// view's current structure.
			View.buildSQLStatement();
		}
		
		public override void  setName(System.String name)
		{
			// An unchanged name or a non-decomposable statement ignores the rename. The rebuild
			// runs before base.setName, so the SQL is regenerated while the old name is still in
			// place.
			if (!View.getName().Equals(name) && View.isSqlStatementDecomposeable())
			{
				buildSQLStatement();
				base.setName(name);
			}
		}
		
		/// <summary>
		/// Consumer passed to the implicit enumeration. It appends into lists owned by the
		/// ViewMembers getter.
		/// </summary>
		private class AnonymousClassIViewDependencyConsumer:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer
		{
			private void  InitBlock(System.Collections.ArrayList entityVector, System.Collections.ArrayList viewDependencyVector, ViewInteractionTransitoryAdapter enclosingInstance)
			{
				this.entityVector = entityVector;
				this.viewDependencyVector = viewDependencyVector;
				this.enclosingInstance = enclosingInstance;
			}
			
			private System.Collections.ArrayList entityVector;
			private System.Collections.ArrayList viewDependencyVector;
			private ViewInteractionTransitoryAdapter enclosingInstance;
			public ViewInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIViewDependencyConsumer(System.Collections.ArrayList entityVector, System.Collections.ArrayList viewDependencyVector, ViewInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(entityVector, viewDependencyVector, enclosingInstance);
			}
			public virtual void  consumeViewDependency(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency implicitViewDependency)
			{
				// Adds to both lists in the same call, keeping supplier and dependency at matching
				// indexes.
				entityVector.Add(implicitViewDependency.getSupplier());
				viewDependencyVector.Add(implicitViewDependency);
			}
		}
		private class AnonymousClassIViewDependencyConsumer1:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependencyConsumer
		{
			private void  InitBlock(System.Collections.ArrayList entityVector, System.Collections.ArrayList viewDependencyVector, ViewInteractionTransitoryAdapter enclosingInstance)
			{
				this.entityVector = entityVector;
				this.viewDependencyVector = viewDependencyVector;
				this.enclosingInstance = enclosingInstance;
			}
			
			private System.Collections.ArrayList entityVector;
			private System.Collections.ArrayList viewDependencyVector;
			private ViewInteractionTransitoryAdapter enclosingInstance;
			public ViewInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIViewDependencyConsumer1(System.Collections.ArrayList entityVector, System.Collections.ArrayList viewDependencyVector, ViewInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(entityVector, viewDependencyVector, enclosingInstance);
			}
			public virtual void  consumeViewDependency(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency explicitViewDependency)
			{
				entityVector.Add(explicitViewDependency.getSupplier());
				viewDependencyVector.Add(explicitViewDependency);
			}
		}
		/// <summary>
		/// Collects each enumerated join into the list owned by the Joins getter.
		/// </summary>
		private class AnonymousClassIJoinConsumer:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer
		{
			private void  InitBlock(System.Collections.ArrayList joinVector, ViewInteractionTransitoryAdapter enclosingInstance)
			{
				this.joinVector = joinVector;
				this.enclosingInstance = enclosingInstance;
			}
			
			private System.Collections.ArrayList joinVector;
			private ViewInteractionTransitoryAdapter enclosingInstance;
			public ViewInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIJoinConsumer(System.Collections.ArrayList joinVector, ViewInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(joinVector, enclosingInstance);
			}
			public virtual void  consumeJoin(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin join)
			{
				joinVector.Add(join);
			}
		}
		
		public virtual System.Boolean querySupportsInsteadOfTrigger()
		{
			// Whether instead-of triggers are supported is decided by the owning database.
			return View.getOwningSchema().OwningDatabase.querySupportsInsteadOfTrigger();
		}
		
		public virtual void  dependencyCodeNameChange(System.String correlationName, System.String originalCodeName, System.String newCodeName)
		{
			// Searches implicit dependencies before explicit ones. If neither matches, nothing
			// happens, and unlike dependencyNameChange the view is neither marked modified nor
			// rebuilt.
			if (View.containsImplicitViewDependency(correlationName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency viewDependency = View.getImplicitViewDependency(correlationName);
				viewDependency.setCodeName(newCodeName, true);
			}
			else if (View.containsExplicitViewDependency(correlationName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency viewDependency = View.getExplicitViewDependency(correlationName);
				viewDependency.setCodeName(newCodeName, true);
			}
		}
		
		public virtual bool queryNameLengthValid(System.String viewName)
		{
			// A name that matches no dependency is reported as valid.
			if (View.containsImplicitViewDependency(viewName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency viewDependency = View.getImplicitViewDependency(viewName);
				return viewDependency.queryNameLengthValid();
			}
			else if (View.containsExplicitViewDependency(viewName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency viewDependency = View.getExplicitViewDependency(viewName);
				return viewDependency.queryNameLengthValid();
			}
			else
				return true;
		}
		
		public virtual System.String getViewDepencyCodeName(System.String correlationName)
		{
			// Returns an empty string when no implicit or explicit dependency has that correlation
			// name.
			if (View.containsImplicitViewDependency(correlationName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IImplicitViewDependency viewDependency = View.getImplicitViewDependency(correlationName);
				return viewDependency.getCodeName();
			}
			else if (View.containsExplicitViewDependency(correlationName))
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency viewDependency = View.getExplicitViewDependency(correlationName);
				return viewDependency.getCodeName();
			}
			else return "";
		}
		
		/// <summary>
		/// The short code name for the correlation. It stays null until it is first set.
		/// </summary>
		private System.String codeNameofCorrelation;
		public virtual void setShortenCorrelationName(System.String name)
		{
			// Follows the same pattern as CorrelationName: the comparison ignores case, the first
			// set only stores, and later changes are forwarded to the associated view with the
			// correlation name, old code name and new code name before being stored.
			if (getShortenCorrelationName() != null && !getShortenCorrelationName().ToUpper().Equals(name.ToUpper()))
			{
				getAssociatedView().dependencyCodeNameChange(CorrelationName, getShortenCorrelationName(), name);
				codeNameofCorrelation = name;
			}
			else if (getShortenCorrelationName() == null)
				codeNameofCorrelation = name;
		}
		
		private System.String getShortenCorrelationName()
		{
			return codeNameofCorrelation;
		}
		
		public virtual bool queryCorrelationNameLengthValid()
		{
			// Requires setAssociatedView to have been called. Checks the length of this adapter's
			// correlation name against the matching dependency in the associated view.
			return getAssociatedView().queryNameLengthValid(CorrelationName);
		}
	}
}
