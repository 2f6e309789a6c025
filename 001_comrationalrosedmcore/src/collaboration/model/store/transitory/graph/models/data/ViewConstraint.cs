/*
 * Links a view column to the source columns it comes from and to the explicit view dependencies
 * that carry it. Construction registers it as a graph vertex owned by the sources plus the view
 * column. Each source is added to owningColumns and told about this constraint, and a graph edge
 * is added to the view column. Sources can be added or removed later; removing the last source
 * removes the view column from its entity. Name checks and name-map hooks all return true, and the
 * constraint carries an empty default name.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ViewConstraint:AbstractDataModelElement, IViewConstraint
	{
		virtual internal int ViewConstraintColumnCount
		{
			get
			{
				return owningColumns.size();
			}
			
		}
		virtual internal Column[] Columns
		{
			get
			{
				return owningColumns.elements();
			}
			
		}
		public virtual IColumn[] OwningColumns
		{
			get
			{
				return owningColumns.elements();
			}
		}
		public virtual IColumn ViewColumn
		{
			get
			{
				return viewColumn;
			}
		}
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.Column[] ColumnList
		{
			set
			{
				addColumnToViewConstraint(value);
			}
			
		}
		
		private const string DEFAULT_NAME = "";
		
		/// <summary>
		/// Source columns; each column added here also receives this constraint through
		/// addViewConstraint.
		/// </summary>
		internal ColumnList owningColumns;
		
		/// <summary>
		/// Dependencies added through addToViewConstraint; removing one marks it with removed() and
		/// leaves it in the list.
		/// </summary>
		internal ViewDependencyList viewDependencyList;
		
		internal Column viewColumn;

		private string correlationName = "";

		private void InitBlock()
		{
			owningColumns = createColumnList();
			viewDependencyList = createViewDependencyList();
		}
		/// <summary>
		/// The base receives the sources followed by the view column, so sources [A, B] give owning
		/// vertices [A, B, V]. InitBlock must run before the ColumnList setter, which appends to
		/// owningColumns and would otherwise find it null.
		/// </summary>
		internal ViewConstraint(Column viewColumn, Column[] owningColumns):base(DEFAULT_NAME, viewColumn.getDataModel(), (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraphVertex[]) createNewColumns(viewColumn, owningColumns))
		{
			InitBlock();
			this.ColumnList = owningColumns;
			this.viewColumn = viewColumn;
			addGraphEdgeTo(this.viewColumn);
		}
		
		internal virtual void  addToViewConstraint(ExplicitViewDependency explicitViewDependency)
		{
			viewDependencyList.addElement(explicitViewDependency);
		}
		
		internal virtual void  removeFromViewConstraint(ExplicitViewDependency explicitViewDependency)
		{
			viewDependencyList.removeElement(explicitViewDependency);
		}
		
		internal virtual void  addToViewConstraint(Column column)
		{
			addColumnToViewConstraint(new Column[]{column});
		}
		
		/// <summary>
		/// Appends each source and tells it about this constraint, keeping both sides in step;
		/// duplicates are not checked.
		/// </summary>
		internal virtual void  addColumnToViewConstraint(Column[] owningColumns)
		{
			for (int index = 0; index < owningColumns.Length; index++)
			{
				this.owningColumns.addElement(owningColumns[index]);
				owningColumns[index].addViewConstraint(this);
			}
		}
		
		public override void  nameChange(System.String originalName, System.String newName)
		{
		}
		
		public override bool canChangeNameTo(System.String newName)
		{
			return true;
		}
		
		/// <summary>
		/// Read from the view column, so it only works once the constructor has set viewColumn.
		/// </summary>
		public override DataModel getDataModel()
		{
			return viewColumn.getDataModel();
		}
		
		/// <summary>
		/// Empties only this side; the columns are not sent removeViewConstraint here.
		/// </summary>
		public virtual void  clearViewConstraintColumnList()
		{
			owningColumns.removeAllElements();
		}
		
		public virtual void  enumerateViewDepedencies(IViewDependencyConsumer dependencyConsumer)
		{
			viewDependencyList.enumerate(dependencyConsumer);
		}
		
		/// <summary>
		/// Includes dependencies in every state, unlike enumerateViewDepedencies, which passes only
		/// existent ones.
		/// </summary>
		public virtual void  enumerateAllViewDepdendencies(IViewDependencyConsumer dependencyConsumer)
		{
			viewDependencyList.enumerateWithAllState(dependencyConsumer);
		}
		
		public virtual void  enumerateOwningColumns(IColumnConsumer columnConsumer)
		{
			owningColumns.enumerate(columnConsumer);
		}
		
		/// <summary>
		/// True when at least one source column's owning entity is the dependency's supplier,
		/// compared by reference. The loop checks every column and does not stop at the first
		/// match.
		/// </summary>
		public virtual bool belongsToImplicitViewDependency(IImplicitViewDependency implicitViewDependency)
		{
			bool exists = false;
			IEntity implicitViewDependencySupplier = implicitViewDependency.getSupplier();
			
			Column[] columns = Columns;
			
			for(int i = 0; i < columns.Length; ++i)
			{
				IColumn column = columns[i];
				if (column.getOwningEntity() == implicitViewDependencySupplier)
					exists = true;
			}
			return exists;
		}
		
		public virtual bool containtsOwningColumn(IColumn column)
		{
			return owningColumns.contains(column);
		}
		
		/// <summary>
		/// Looks up the concrete column, unlinks it on both sides, and removes the view column from
		/// its entity once no source remains. That removal also clears the view column's constraint
		/// reference.
		/// </summary>
		public virtual void  removeFromViewConstraint(IColumn columnInterface)
		{
			Column column = getDataModel().getColumn(columnInterface);
			owningColumns.removeElement(column);
			column.removeViewConstraint(this);
			if (owningColumns.size() < 1)
				ViewColumn.removeFromEntity();
		}
		
		/// <summary>
		/// Visits only existent dependencies and removes this constraint from each one. Each is
		/// cast to ExplicitViewDependency, the only type addToViewConstraint stores.
		/// </summary>
		internal virtual void  removeFromViewDependencies()
		{
			
			IViewDependencyConsumer dependencyConsumer = new AnonymousClassIViewDependencyConsumer(this);
			enumerateViewDepedencies(dependencyConsumer);
		}
		
		private class AnonymousClassIViewDependencyConsumer:IViewDependencyConsumer
		{
			public AnonymousClassIViewDependencyConsumer(ViewConstraint enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ViewConstraint enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ViewConstraint enclosingInstance;
			public ViewConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeViewDependency(IViewDependency explicitViewDependency)
			{
				((ExplicitViewDependency) explicitViewDependency).removeFromExplicitViewDependency(Enclosing_Instance);
			}
		}
		
		/// <summary>
		/// Runs the base removal only while the constraint is still existent, so a second call does
		/// nothing.
		/// </summary>
		public override void  removed()
		{
			if (Existent)
				base.removed();
		}
		
		/// <summary>
		/// Builds an array one longer than the sources, copies the sources in order and puts the
		/// view column in the last slot; zero sources give [V].
		/// </summary>
		private static Column[] createNewColumns(Column viewColumn, Column[] owningColumns)
		{
			Column[] newOwningColumns = new Column[1 + owningColumns.Length];
			System.Array.Copy(owningColumns, 0, newOwningColumns, 0, owningColumns.Length);
			newOwningColumns[owningColumns.Length] = viewColumn;
			return newOwningColumns;
		}
		
		private ColumnList createColumnList()
		{
			return new ColumnList();
		}
		
		private ViewDependencyList createViewDependencyList()
		{
			return new ViewDependencyList();
		}
		
		public override void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit((IViewConstraint) this);
		}
		
		public override void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
				dataModelVisitor.visit((IViewConstraint) this);
		}
		
		internal override bool queryThisNameLengthValid(System.String name)
		{
			return true;
		}
		
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			return true;
		}
		
		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}
		
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			return true;
		}
	}
}
