/*
 * Models a view column whose values come from columns of other entities. It holds at most one
 * ViewConstraint, made at construction from source columns or later by addDependingColumn.
 * addDependingColumn also files that constraint under the owning view's implicit or explicit view
 * dependency for a correlation name. Renames go to the owning view, and shorten-name checks go
 * through the owning entity's name map. Removal pulls the constraint out of its view dependencies
 * before the base removal, and dependent-first visiting walks those dependencies before the
 * column.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ViewColumn:Column, IViewColumn
	{
		public virtual IViewConstraint ViewConstraint
		{
			get
			{
				return viewConstraint;
			}
			
		}
		/// <summary>
		/// Null until a constraint exists; containsViewConstraint tests it and removeFromEntity
		/// sets it back to null.
		/// </summary>
		internal ViewConstraint viewConstraint = null;
		
		internal ViewColumn(System.String columnName, IUniqueIdentity uniqueIdentity, View owningView, int ordinalPosition):base(columnName, uniqueIdentity, owningView, ordinalPosition)
		{
		}
		
		/// <summary>
		/// Wraps the single source column in a one-element array and defers to the array
		/// constructor.
		/// </summary>
		internal ViewColumn(System.String columnName, IUniqueIdentity uniqueIdentity, View owningView, Column owningColumn, int ordinalPosition):this(columnName, uniqueIdentity, owningView, new Column[]{owningColumn}, ordinalPosition)
		{
		}
		
		internal ViewColumn(System.String columnName, IUniqueIdentity uniqueIdentity, View owningView, Column[] owningColumns, int ordinalPosition):base(columnName, uniqueIdentity, owningView, ordinalPosition)
		{
			this.viewConstraint = createViewConstraint(owningColumns);
		}
		
		/// <summary>
		/// Passes both names to the owning view's columnNameChange; postNameChange below is an
		/// empty override.
		/// </summary>
		public override void  nameChange(System.String originalName, System.String newName)
		{
			
			OwningEntityAsView.columnNameChange(originalName, newName);
		}
		
		internal override void  postNameChange(System.String originalName, System.String newName)
		{
		}
		
		/// <summary>
		/// Three cases. With no constraint, one is made from the model's column for the argument
		/// and attached to the implicit dependency for the correlation name if there is one, else
		/// the explicit one, else a new implicit dependency on the column's owning entity. With a
		/// constraint that lacks the column, the column is appended and the explicit dependency is
		/// tried before the implicit one. With the column already held and no explicit dependency,
		/// the existing implicit dependency is promoted again.
		/// </summary>
		public virtual void  addDependingColumn(System.String correlationName, IColumn column)
		{
			if (!this.containsViewConstraint())
			{
				this.viewConstraint = createViewConstraint(new Column[]{getDataModel().getColumn(column)});
				if (OwningEntityAsView.containsImplicitViewDependency(correlationName))
					getDataModel().promoteViewDependency(OwningEntityAsView.getImplicitViewDependency(correlationName), new ViewConstraint[]{this.viewConstraint});
				else if (OwningEntityAsView.containsExplicitViewDependency(correlationName))
					((ExplicitViewDependency) OwningEntityAsView.getExplicitViewDependency(correlationName)).addToExplicitViewDependency(this.viewConstraint);
				else
					getDataModel().promoteViewDependency(OwningEntityAsView.addImplicitViewDependencyTo(correlationName, column.getOwningEntity()), new ViewConstraint[]{this.viewConstraint});
			}
			else if (!viewConstraint.containtsOwningColumn(column))
			{
				viewConstraint.addColumnToViewConstraint(new Column[]{getDataModel().getColumn(column)});
				if (OwningEntityAsView.containsExplicitViewDependency(correlationName))
					((ExplicitViewDependency) OwningEntityAsView.getExplicitViewDependency(correlationName)).addToExplicitViewDependency(this.viewConstraint);
				else if (OwningEntityAsView.containsImplicitViewDependency(correlationName))
					getDataModel().promoteViewDependency(OwningEntityAsView.getImplicitViewDependency(correlationName), new ViewConstraint[]{this.viewConstraint});
				else
					getDataModel().promoteViewDependency(OwningEntityAsView.addImplicitViewDependencyTo(correlationName, column.getOwningEntity()), new ViewConstraint[]{this.viewConstraint});
			}
			else if (!OwningEntityAsView.containsExplicitViewDependency(correlationName))
				getDataModel().promoteViewDependency(OwningEntityAsView.getImplicitViewDependency(correlationName), new ViewConstraint[]{this.viewConstraint});
		}
		
		/// <summary>
		/// Calls addDependingColumn on each element in order with the same correlation name; a null
		/// array throws.
		/// </summary>
		public virtual void  addDependingColumns(System.String correlationName, IColumn[] columns)
		{
			for (int index = 0; index < columns.Length; index++)
				addDependingColumn(correlationName, columns[index]);
		}
		
		/// <summary>
		/// Clears the constraint after the base removal, so containsViewConstraint then returns
		/// false.
		/// </summary>
		public override void  removeFromEntity()
		{
			base.removeFromEntity();
			viewConstraint = null;
		}
		
		/// <summary>
		/// Does nothing once the column is no longer existent. Otherwise it detaches the constraint
		/// from its view dependencies first, then runs the base removal.
		/// </summary>
		public override void  removed()
		{
			if (Existent)
			{
				if (containsViewConstraint())
					viewConstraint.removeFromViewDependencies();
				base.removed();
			}
		}
		
		public virtual bool containsViewConstraint()
		{
			return !(viewConstraint == null);
		}
		
		private ViewConstraint createViewConstraint(Column[] owningColumns)
		{
			return new ViewConstraint(this, owningColumns);
		}
		
		public override void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit((IColumn) this);
		}
		
		/// <summary>
		/// Dependent-first order: every view dependency of the constraint, in any state, is visited
		/// before the column itself. Nothing is visited when acceptVisitor returns false.
		/// </summary>
		public override void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
			if (containsViewConstraint())
				viewConstraint.enumerateAllViewDepdendencies(new AnonymousClassIViewDependencyConsumer(dataModelVisitor, this));
			dataModelVisitor.visit((IColumn) this);
			}
		}
		
		/// <summary>
		/// Adapter that hands each view dependency to the captured visitor's accept.
		/// </summary>
		private class AnonymousClassIViewDependencyConsumer:IViewDependencyConsumer
		{
			public AnonymousClassIViewDependencyConsumer(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, ViewColumn enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, ViewColumn enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor;
			private ViewColumn enclosingInstance;
			public ViewColumn Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeViewDependency(IViewDependency viewDependency)
			{
				viewDependency.accept(dataModelVisitor);
			}
		}
		
		/// <summary>
		/// Valid when the name is no longer than the owning database's MaxLength. With a limit of
		/// 30, a 30-character name passes and a 31-character name fails.
		/// </summary>
		internal override bool queryThisNameLengthValid(System.String name)
		{
			
			int maxLength = owningEntity.owningSchema.owningDatabase.MaxLength;
			
			
			return name.Length <= maxLength;
		}
		
		/// <summary>
		/// Allowed only when the owning entity's shorten-name map has no entry for the proposed
		/// key.
		/// </summary>
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			
			NameHashMap aShortenNameMap = owningEntity.ShortenNameMap;
			
			return !(aShortenNameMap.containsKey(shortname));
		}
		
		/// <summary>
		/// Removes this column's ShortenName from the owning entity's map and reports whether a
		/// non-null entry came back.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			
			NameHashMap aShortenNameMap = owningEntity.ShortenNameMap;
			
			System.String objectRemoved = aShortenNameMap.remove(ShortenName);
			
			return !(objectRemoved == null);
		}
	}
}
