/*
 * Base for constraints over an ordered list of one table's columns. Each key column gets a graph
 * edge to this constraint, and the edge value records the column's one-based position in the key.
 * The column also records the constraint. Insertion, removal and swapping therefore rewrite the
 * edge values of every column whose position moved. The owning table is taken from the first
 * column at construction, and subclasses decide how the constraint leaves its table when its last
 * column goes.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
	using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;

	internal abstract class KeyConstraint:Constraint, IKeyConstraint
	{
		virtual public ITable OwningTable
		{
			get
			{
				return owningTable;
			}
			
		}
		virtual public IColumn[] Columns
		{
			get
			{
				return owningColumns.elements();
			}
			
		}
		virtual public bool UniqueConstraint
		{
			get
			{
				return isUniqueKeyConstraint() || isPrimaryKeyConstraint();
			}
			
		}
		virtual public bool ReferenceConstraint
		{
			get
			{
				return isForeignKeyConstraint();
			}
			
		}
		/// <summary>
		/// KeyColumnCount and ColumnCount both report the number of key columns.
		/// </summary>
		virtual public int KeyColumnCount
		{
			get
			{
				return owningColumns.size();
			}
			
		}
		virtual internal int ColumnCount
		{
			get
			{
				return owningColumns.size();
			}
			
		}
		private Column[] Key
		{
			set
			{
				addColumnsToKey(value);
			}
			
		}
		/// <summary>
		/// Read through DefaultName and written through IsDefaultName, both backed by
		/// m_isDefaultName.
		/// </summary>
		virtual public bool DefaultName
		{
			get
			{
				return m_isDefaultName;
			}
			
		}
		virtual public bool IsDefaultName
		{
			set
			{
				this.m_isDefaultName = value;
			}
			
		}
		internal protected bool m_isDefaultName = false;

		internal ColumnList owningColumns;

		internal Table owningTable;

		private void  InitBlock()
		{
			owningColumns = createColumnList();
		}

		/// <summary>
		/// At least one column is required, since the owning table comes from the first column.
		/// InitBlock must run before the Key assignment so that the list exists to receive the
		/// columns.
		/// </summary>
		internal KeyConstraint(string keyConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns, IOrderedNamedDataCollectionShape shape):base(keyConstraintName, uniqueIdentity, owningColumns, shape)
		{
			// init block
			InitBlock();

			Key = owningColumns;
			owningTable = this.owningColumns.firstElement().OwningEntityAsTable;
		}
		internal KeyConstraint(string keyConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns):base(keyConstraintName, uniqueIdentity, owningColumns)
		{
			// init block
			InitBlock();

			Key = owningColumns;
			owningTable = this.owningColumns.firstElement().OwningEntityAsTable;
		}

		override public ITable getOwningTable()
		{
			return owningTable;
		}
		/// <summary>
		/// Walks every column of the owning table and passes on only those whose
		/// queryCanBeInKeyConstraint returns true.
		/// </summary>
		virtual public void  enumerateCandidateColumnsForKey(IColumnConsumer columnConsumer)
		{
			owningTable.enumerateColumns(new AnonymousClassIColumnConsumer(columnConsumer, this));
		}

		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(IColumnConsumer columnConsumer, KeyConstraint enclosingInstance)
			{
				InitBlock(columnConsumer, enclosingInstance);
			}
			private void  InitBlock(IColumnConsumer columnConsumer, KeyConstraint enclosingInstance)
			{
				this.columnConsumer = columnConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			private IColumnConsumer columnConsumer;
			private KeyConstraint enclosingInstance;
			public KeyConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.queryCanBeInKeyConstraint())
					columnConsumer.consumeColumn(column);
			}

		}
		virtual public void  enumerateKey(IColumnConsumer columnConsumer)
		{
			owningColumns.enumerate(columnConsumer);
		}
		virtual internal void  enumerateKeySnapshot(IColumnConsumer columnConsumer)
		{
			owningColumns.enumerateSnapshot(columnConsumer);
		}
		/// <summary>
		/// The comparison is delegated to ColumnList.equals.
		/// </summary>
		virtual public bool hasKey(IColumn[] columnInterfaces)
		{
			return owningColumns.equals(columnInterfaces);
		}
		virtual public bool hasCompositeKey()
		{
			return owningColumns.size() > 1;
		}
		virtual public bool hasNonCompositeKey()
		{
			return !hasCompositeKey();
		}
		virtual public IColumn getColumnFromKeyAt(int ordinalPositionInKey)
		{
			return owningColumns.elementAt(ordinalPositionInKey);
		}
		/// <summary>
		/// Interfaces are resolved to the data model's Column objects, and both columns' edge
		/// values are then rewritten. If swapElements exchanges A and C in (A,B,C), the result is
		/// (C,B,A) with edge values C=1 and A=3, and B keeps 2.
		/// </summary>
		virtual public void  swapOrdinalPositionOfColumnsInKey(IColumn columnInterface, IColumn otherColumnInterface)
		{
			Column column = owningTable.owningSchema.owningDatabase.owningDataModel.getColumn(columnInterface);
			Column otherColumn = owningTable.owningSchema.owningDatabase.owningDataModel.getColumn(otherColumnInterface);
			swapOrdinalPositionOfColumnObjectsInKey(column, otherColumn);
			recordOrdinalPositionInKeyEdgeValue(column);
			recordOrdinalPositionInKeyEdgeValue(otherColumn);
			modified();
		}
		virtual internal void  swapOrdinalPositionOfColumnObjectsInKey(Column column, Column otherColumn)
		{
			owningColumns.swapElements(column, otherColumn);
		}
		/// <summary>
		/// Example: inserting D at 1 into (A,B,C) gives (A,D,B,C). Renumbering from 1 sets D=2, B=3
		/// and C=4, while A keeps 1.
		/// </summary>
		virtual internal void  insertIntoKey(Column column, int ordinalPositionInKey)
		{
			modified();
			owningColumns.insertElementAt(column, ordinalPositionInKey);
			connectWithGraphEdge(column);
			updateOrdinalPositionInKeyEdgeValues(ordinalPositionInKey);
			column.addKeyConstraint(this);
		}
		virtual internal void  addToKey(Column column)
		{
			modified();
			addColumnsToKey(new Column[]{column});
		}
		virtual internal int getOrdinalPositionInKey(Column column)
		{
			return owningColumns.getOrdinalPositionInKey(column);
		}
		/// <summary>
		/// With one column left, the constraint is first removed from its table; otherwise it is
		/// marked modified. The position is read before removal so that later columns can be
		/// renumbered. For example, removing B from (A,B,C) leaves (A,C) and sets C's edge value to
		/// 2.
		/// </summary>
		virtual internal void  removeFromKey(Column column)
		{
			if (owningColumns.size() == 1)
				removeFromTable();
			else
				modified();
			int ordinalPositionInKey = getOrdinalPositionInKey(column);
			owningColumns.removeElement(column);
			updateOrdinalPositionInKeyEdgeValues(ordinalPositionInKey);
			column.removeKeyConstraint(this);
		}
		private void  addColumnsToKey(Column[] owningColumns)
		{
			for (int i = 0; i < owningColumns.Length; i++)
			{
				this.owningColumns.addElement(owningColumns[i]);
				connectWithGraphEdge(owningColumns[i]);
				recordOrdinalPositionInKeyEdgeValue(owningColumns[i]);
				owningColumns[i].addKeyConstraint(this);
			}
		}
		/// <summary>
		/// Adds the edge only when none exists, so a column is never linked twice.
		/// </summary>
		private void  connectWithGraphEdge(Column column)
		{
			if (!existsGraphEdgeFrom(column))
				addGraphEdgeFrom(column);
		}
		/// <summary>
		/// Edge values are one-based: the column at list index 0 gets 1.
		/// </summary>
		private void  recordOrdinalPositionInKeyEdgeValue(Column column)
		{
			setValueOnEdgeFrom(column, getOrdinalPositionInKey(column) + 1);
		}
		private void  updateOrdinalPositionInKeyEdgeValues(int modifiedOrdinalPositionInKey)
		{
			for (int i = modifiedOrdinalPositionInKey;i < owningColumns.size();i++)
				recordOrdinalPositionInKeyEdgeValue(owningColumns.elementAt(i));
		}
		private ColumnList createColumnList()
		{
			return new ColumnList();
		}
		/// <summary>
		/// Returns -1 for an empty key without asking the list.
		/// </summary>
		virtual public int getColumnOrdinalPositionFromKey(IColumn columnInterface)
		{
			Column column = owningTable.owningSchema.owningDatabase.owningDataModel.getColumn(columnInterface);
			int ordinalPositionInKey = -1;
			if (KeyColumnCount > 0)
				ordinalPositionInKey = getOrdinalPositionInKey(column);
			return ordinalPositionInKey;
		}

		public abstract bool isForeignKeyConstraint();
		public abstract bool isIndexConstraint();
		public abstract bool isPrimaryKeyConstraint();
		public abstract bool isUniqueKeyConstraint();
		public abstract void  removeFromTable();
	}
}
