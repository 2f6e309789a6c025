/*
 * Adapts an index constraint from the model store to the index interaction interface. Most
 * properties pass straight through to the constraint. Operations on key columns look each column
 * up by name on the constraint's owning table and then ask that column to join, leave or reorder
 * in the key. Column lists are gathered by an AdapterColumnConsumer into an ArrayList, which a
 * ColumnIterator then wraps using this adapter's advisor and connection. Capability queries reach
 * the database definition through table, schema and database. Model-store exceptions are rethrown
 * as the utility InvalidOperationException with an editing message id.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	using System;
	using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
	using EDITING_MessageID = com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields;
	using ClusteredIndexConstraintAlreadyExistsException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ClusteredIndexConstraintAlreadyExistsException;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
	using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using IUniqueKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueKeyConstraint;
	using ColumnIterator = com.rational.rose.dm.core.feature.invocation.construction.iterators.ColumnIterator;
	using IColumnIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator;
	using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
	using IElementInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;
	using IIndexInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IIndexInteraction;
	using ITableInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;
	using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;

	public class IndexInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, IIndexInteraction
	{
        
		//----------------------------------------------------------------------
		// Index Member Functions
		//----------------------------------------------------------------------		
		
		public IndexInteractionTransitoryAdapter(IIndexConstraint constraint, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(constraint, advisor, userInteractionConnection)
		{
		}

		public virtual bool Unique
		{
			get
			{
				return Index.IndexUnique;
			}

			set
			{
				Index.IndexUnique = value;
			}

		}

		public virtual bool Cluster
		{
			get
			{
				bool cluster = false;
        
				IIndexConstraint index = this.Index;
				cluster = index.IndexClustered;
        
				return cluster;
			}
    
			set
			{
				IIndexConstraint index = this.Index;
				try
				{
					// The model store throws if another clustered index already exists. The catch
					// below turns that into an editing error, and the flag's value after a failed
					// set is whatever the constraint leaves.
					index.IndexClustered = value;
				}
				catch (ClusteredIndexConstraintAlreadyExistsException)
				{
					throw new InvalidOperationException(FeatureID_Fields.editingFeature, EDITING_MessageID.CLUSTERED_INDEX_ALREADY_EXISTS);
				}
			}
		}
        
		public virtual string ClusterBlock
		{
			get
			{
				IIndexConstraint index = this.Index;
				return index.ClusterBlock;
			}

			set
			{
				IIndexConstraint index = this.Index;
				index.ClusterBlock = value;
			}

		}
        
		public virtual int PercentFree
		{
			get
			{
				int percentFree = 0;
        
				IIndexConstraint index = this.Index;
				// PercentFree maps onto the constraint's fill factor; this adapter does no range
				// check in either direction.
				percentFree = index.IndexFillFactor;
        
				return percentFree;
			}
    
			set
			{
				IIndexConstraint index = this.Index;
				index.IndexFillFactor = value;
			}

		}
		public virtual IColumnIterator KeyList
		{
			get
			{
				System.Collections.ArrayList columnArrayList = new System.Collections.ArrayList(10);

				// The consumer appends each column to the list as enumerateKey visits it. The
				// capacity of 10 is only an initial size, not a limit.
				IColumnConsumer columnConsumer = new AdapterColumnConsumer(columnArrayList);
				// If the wrapped element is null, the getter returns an empty iterator instead of
				// throwing.
				if (Index != null)
				{
					Index.enumerateKey(columnConsumer);
				}
            
				return new ColumnIterator(columnArrayList, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}

			set
			{
				IColumnInteraction columnInteraction = null;
				IColumn column = null;
            
				// The incoming iterator is drained fully. Columns are added only when the index is
				// a unique key constraint; otherwise nothing changes. Existing key columns are
				// never removed here, so the result is the old key plus the new columns.
				while (value.hasMore())
				{
					columnInteraction = value.next();
            
					if (Index.isUniqueKeyConstraint())
					{
						column = Index.OwningTable.getColumn(columnInteraction.Name);
						column.addToUniqueKeyConstraint((IUniqueKeyConstraint) Index);
					}				
				}
			}

		}
        
		public virtual IElementInteraction Parent
		{
			get
			{
				// Returns the owning table object itself, cast to IElementInteraction, unlike
				// Table, which wraps it in a new adapter. The cast throws InvalidCastException if
				// the table object does not implement that interface.
				return (IElementInteraction)Index.OwningTable;
			}

		}
    
		public virtual bool Deferrable
		{
			get
			{
				return Index.Deferrable;
			}

			set
			{
				Index.Deferrable = value;
			}

		}

		public virtual int DeferType
		{
			get
			{
				// Deferral is encoded as 1 for initially deferred and 2 for not initially
				// deferred.
				if (Index.InitiallyDeferred)
				{
					return 1;
				}
				else
				{
					return 2;
				}
			}

			set
			{
				// Only 1 selects initially deferred. Any other value, including 0 or 2, selects
				// not initially deferred.
				if (value == 1)
				{
					Index.setAsInitiallyDeferred();
				}
				else
				{
					Index.setAsNotInitiallyDeferred();
				}
			}

		}

		private IIndexConstraint Index
		{
			get
			{
				return (IIndexConstraint) abstractDataModelElement;
			}

		}
        
		public virtual ITableInteraction Table
		{
			get
			{
				// Each read creates a new table adapter that shares this adapter's advisor and
				// connection.
				return createTableInteractionTransitoryAdapter(Index.OwningTable);
			}
		}
        
		public virtual bool addToKeyList(IColumnInteraction columnInteraction)
		{
			IColumn column = null;
            
			// The column is found by name on the owning table. The method returns true whenever no
			// exception is thrown.
			column = Index.OwningTable.getColumn(columnInteraction.Name);
			column.addToIndexConstraint(Index);
      
			return true;
		}
        
		public virtual bool removeFromKeyList(IColumnInteraction columnInteraction)
		{
			// Check that the key has more than one column
			if (Index.hasCompositeKey())
			{					
				// A key of (A, B) minus B becomes (A). A key of just (A) throws, so this method
				// never leaves a key empty.
				IColumn column = Index.OwningTable.getColumn(columnInteraction.Name);
				column.removeFromIndexConstraint(Index);
				
				return true;						
			}
			else
			{
				throw new InvalidOperationException(FeatureID_Fields.editingFeature, EDITING_MessageID.NON_COMPOSITE_KEY_CANNOT_BE_REDUCED);
			}
		}
        // Swap column positions in a composite key
		public virtual bool swap(IColumnInteraction column1, IColumnInteraction column2)
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column1IColumn = null;
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column2IColumn = null;
            
			column1IColumn = Index.OwningTable.getColumn(column1.Name);
			column2IColumn = Index.OwningTable.getColumn(column2.Name);
            
			// Both names are resolved on the owning table first, and the constraint then swaps the
			// two columns' ordinal positions in the key.
			Index.swapOrdinalPositionOfColumnsInKey(column1IColumn, column2IColumn);
            
			return true;
		}
        
		public virtual bool queryEnableUnique()
		{
			return true;
		}

		public virtual bool querySupportsClustering()
		{	
			// Returns the database definition's clustering verdict for this index.
			if (!Index.OwningTable.getOwningSchema().OwningDatabase.getDatabaseDefinition().canBeClustering(Index))
			{
				return false;
			}
            
			return true;		
		}

		public virtual IColumnIterator queryCandidateKeys()
		{
			System.Collections.ArrayList columns = new System.Collections.ArrayList(10);

			IColumnConsumer columnConsumer = new AdapterColumnConsumer(columns);
			Index.enumerateCandidateColumnsForKey(columnConsumer);

			// remove any nonBindable columns
			int i = 0;
			// The counter advances only when a column is kept, because RemoveAt shifts later
			// entries down into slot i. For example, with [A keep, B drop, C keep]: i=0 keeps A
			// and moves to 1; B is removed, giving [A, C] with i still 1; C is kept; i=2 ends the
			// loop. The filter applies whatever kind of index this is.
			while (i < columns.Count)
			{
				IColumn column = (IColumn) columns[i];
				if (column.queryCanBeInUniqueKeyConstraint())
				{
					++i;
				}
				else
				{
					columns.RemoveAt (i);
				}
			}

			return new ColumnIterator(columns, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}

		public virtual IColumnIterator queryForeignKeys()
		{
			// Returns null rather than an empty iterator, so callers must test for null;
			// queryAlternateKeys does the same.
			return null;
		}

		public virtual IColumnIterator queryAlternateKeys()
		{
			return null;
		}

		public virtual bool queryIsTypeChangeable()
		{
			return true;
		}

		public virtual bool queryIsClusterChangeable()
		{
			return true;
		}
        
		public virtual bool queryIsPercentFreeChangeable()
		{
			// Returns the database definition's fill-factor verdict for this index.
			if (!Index.OwningTable.getOwningSchema().OwningDatabase.getDatabaseDefinition().canBeFillFactor(Index))
			{
				return false;
			}
            
			return true;
		}

		public virtual bool queryIsKeyListChangeable()
		{
			return true;
		}
        
		public virtual bool queryIsDeferrableChangeable()
		{
			sbyte databaseType = Index.OwningTable.getOwningSchema().OwningDatabase.DatabaseType;
			// Deferrable is locked only for a plain index constraint on database types 10 or 11.
			// Any other constraint kind, or any other database type, returns true.
			return !Index.isIndexConstraint() || (databaseType != 10 && databaseType != 11);
		}
        
		private TableInteractionTransitoryAdapter createTableInteractionTransitoryAdapter(ITable table)
		{
			return new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
        
		public virtual bool queryEnableDelete()
		{
			return true;
		}

		public virtual bool queryEnableRename()
		{
			return true;
		}
	}
}
