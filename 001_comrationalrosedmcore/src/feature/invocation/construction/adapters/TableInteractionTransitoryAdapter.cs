using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// Encapsuplated the Table interaction adapter.
	/// </summary>
	public class TableInteractionTransitoryAdapter
		: ElementInteractionTransitoryAdapter
		, ITableInteraction
	{
		/// <summary>
		/// internal store for correlation name
		/// </summary>
		private string correlationName = null;

		/// <summary>
		/// internal store for correlation code name
		/// </summary>
		private string codeNameofCorrelation;

		/// <summary>
		/// handle on the view that this table is used within.
		/// </summary>
		private IViewInteraction associatedView = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="table"></param>
		/// <param name="advisor"></param>
		/// <param name="userInteractionConnection"></param>
		public TableInteractionTransitoryAdapter (
			ITable table,
			IModelStoreInteractionAdvisor advisor,
			IUserInteractionConnection userInteractionConnection
			) : base( table, advisor, userInteractionConnection )	{}

		/// <summary>
		/// Adds a new column to the table.
		/// </summary>
		/// <returns></returns>
		public virtual IColumnInteraction addColumn()
		{
			// Creates the column in the native table first; the adapter returned only wraps it and
			// shares this table's advisor and user connection.
			IColumn nativeColumn = Table.addColumn();
			return new ColumnInteractionTransitoryAdapter(
				nativeColumn,
				abstractModelStoreInteractionAdvisor,
				userInteractionConnection
				);
		}

		/// <summary>
		/// Adds a column with the given column's name.
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public virtual bool addColumn( IColumnInteraction column )
		{			
			bool successful = true;
			// Only the name of the passed column is used; any other settings on it are not copied
			// to the table.
			IColumn addedColumn = Table.addColumn( column.Name );

			// A null result is how the table refuses the name, so it is reported as failure rather
			// than thrown.
			if ( addedColumn == null )
			{
				successful = false; // Table Considers it invalid
			}

			return successful;
		}

		/// <summary>
		/// Remove a column
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public virtual bool removeColumn( IColumnInteraction column )
		{
			bool successful = false;

			// If the removed column is part of a key constraint, the primary key
			// or unique constraint could not be retrieved afterwards.  Therefore
			// the graph is fully loaded beforehand, which preloads the primary key
			// or unique constraint.
			if ( column.PrimaryKey || column.UniqueKey )
			{				
			 	fullyLoadGraph();
			}

			// Removal is by name, so the result depends on the table finding a column with the
			// same name as the passed adapter.
			IColumn removedColumn = Table.removeColumn( column.Name );

			// Success is judged by the returned column's Removed flag, not by null, so a null
			// return here would throw.
			if ( removedColumn.Removed )
			{
				successful = true;  // Table Considers it valid
			}

			return successful;
		}

		/// <summary>
		/// Adds the suggested unique constraint to the table.
		/// </summary>
		/// <returns></returns>
		public virtual IKeyConstraintInteraction addKeyConstraint()
		{
			IUniqueConstraint nativeKeyConstraint = Table.addSuggestedUniqueConstraint();

			return new KeyConstraintInteractionTransitoryAdapter(
				nativeKeyConstraint,
				abstractModelStoreInteractionAdvisor,
				userInteractionConnection
				);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="keyConstraint"></param>
		/// <returns></returns>
		public virtual bool addKeyConstraint( IKeyConstraintInteraction keyConstraint )
		{
			bool successful = true;
			// Type is a plain number: 1 is treated as primary key, 2 as foreign key, 4 as index
			// and 16 as unique, as the cases in this and the next method use them.
			int type = keyConstraint.Type;

			switch (type)
			{
				// A primary key is formed from its columns, so this case adds nothing and still
				// reports success.
				case 1 :
					
					// Note: User cannot "add" a primary key constraint...only columns

					break;

				case 2 :

					// The foreign key reference is never assigned, so this case always reports
					// false.
					IForeignKeyConstraint addedNativeKeyConstraint = null;
					if ( addedNativeKeyConstraint == null )
					{
						successful = false; // Table Considers it invalid
					}

					break;

				// Unlisted types change nothing and report success.
				default:

					break;
			}

			return successful;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="keyConstraint"></param>
		/// <returns></returns>
		public virtual bool removeKeyConstraint( IKeyConstraintInteraction keyConstraint )
		{
			bool successful = true;
			int type = keyConstraint.Type;

			switch (type)
			{
				case 1 :

					IPrimaryKeyConstraint nativeKeyConstraint = null;
					// The graph must be loaded before the primary key is removed, or a lazily
					// loaded table may not yet hold the constraint to return.
					fullyLoadGraph();

					nativeKeyConstraint = Table.removePrimaryKeyConstraint();
					if ( nativeKeyConstraint == null )
					{
						successful = false; // Table Considers it invalid
					}

					break;

				case 16 :

					IUniqueConstraint removedNativeKeyConstraint = null;
					// Loaded for the same reason as the primary key: an unloaded table may not yet
					// hold the unique constraint.
					fullyLoadGraph();
					removedNativeKeyConstraint = Table.removeUniqueConstraint( keyConstraint.Name );
					if ( removedNativeKeyConstraint == null )
					{
						successful = false; // Table Considers it invalid
					}

					break;

				// Indexes are looked up by name and need no full load before removal.
				case 4 :

					IIndexConstraint removedNativeIndexConstraint = null;
					removedNativeIndexConstraint = Table.removeIndexConstraint( keyConstraint.Name );
					if ( removedNativeIndexConstraint == null )
					{
						successful = false; // Table Considers it invalid
					}

					break;

				default:

					break;
			}

			return successful;
		}

		/// <summary>
		/// Adds the suggested index to the table.
		/// </summary>
		/// <returns></returns>
		public virtual IIndexInteraction addIndex()
		{
			IIndexConstraint nativeIndex = Table.addSuggestedIndexConstraint();

			return new IndexInteractionTransitoryAdapter(
				nativeIndex,
				abstractModelStoreInteractionAdvisor,
				userInteractionConnection
				);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public virtual bool addIndex( IIndexInteraction index )
		{
			// Nothing is added to the table here; the call always reports success.
			bool successful = true;


			return successful;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public virtual bool removeIndex( IIndexInteraction index )
		{
			bool successful = true;
			IIndexConstraint removedNativeIndex = null;
			removedNativeIndex = Table.removeIndexConstraint( index.Name );

			if ( removedNativeIndex == null )
			{
				successful = false; // Table Considers it invalid
			}

			return successful;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual ICheckConstraintInteraction addCheckConstraint()
		{
			ICheckConstraint nativeCheckConstraint = Table.addCheckConstraint();

			return new CheckConstraintInteractionTransitoryAdapter(
				nativeCheckConstraint,
				abstractModelStoreInteractionAdvisor,
				userInteractionConnection
				);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="checkConstraint"></param>
		/// <returns></returns>
		public virtual bool removeCheckConstraint( ICheckConstraintInteraction checkConstraint )
		{
			bool successful = false;

			// Checking first avoids calling remove for a name the table does not hold, whose
			// result is then not inspected.
			if ( Table.containsCheckConstraint( checkConstraint.Name ) )
			{
				ICheckConstraint removedConstraint = Table.removeCheckConstraint( checkConstraint.Name );
				if ( removedConstraint.Removed )
				{
					successful = true;  // Table Considers it valid
				}
			}

			return successful;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual ITriggerInteraction addTrigger()
		{
			// Triggers are added through the entity interface rather than the table interface,
			// hence the cast.
			ITrigger tbAddedTrigger = ((IEntity)Table).addTrigger();

			return createTriggerInteractionTransitoryAdapter( tbAddedTrigger );
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="trigger"></param>
		/// <returns></returns>
		public virtual bool addTrigger( ITriggerInteraction trigger )
		{
			bool successful = true;
			ITrigger addedTrigger = null;

			addedTrigger = ((IEntity)Table).addTrigger( trigger.Name );

			if ( addedTrigger == null )
			{
				successful = false; // Table Considers it invalid
			}

			return successful;	
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="trigger"></param>
		/// <returns></returns>
		public virtual bool removeTrigger( ITriggerInteraction trigger )
		{
			bool removed = true;
			ITrigger removedTrigger = null;

			removedTrigger = Table.removeTrigger ( trigger.Name );

			if ( removedTrigger == null )
			{
				removed = false; // Table Considers it invalid
			}

			return removed;
		}

		#region Methods - used to engage the features

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual IKeyConstraintTypeIterator queryAvailableKeyConstraintTypes()
		{
			return new KeyConstraintTypeIterator( Table );
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual bool querySupportsCheckConstraints()
		{
				// At least one column is present
			if ( Columns.hasMore() )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Indicates that key constraints are supported.
		/// </summary>
		/// <returns></returns>
		public virtual bool querySupportsKeyConstraints()
		{
			// Key constraints can be added only while the table can suggest a unique constraint,
			// because addKeyConstraint() adds that suggestion.
			return Table.SuggestedUniqueConstraintAvailable;
		}

		///<summary>
		///
		///</summary>
		private SchemaInteractionTransitoryAdapter createSchemaInteractionTransitoryAdapter( ISchema schema )
		{
			return new SchemaInteractionTransitoryAdapter( schema, abstractModelStoreInteractionAdvisor, userInteractionConnection );
		}		

		/// <summary>
		/// Local version of this method that returns a concrete instance of ITriggerInteraction.
		/// </summary>
		/// <param name="trigger">the native trigger</param>
		/// <returns>TriggerInteractionTransitoryAdapter</returns>
		private TriggerInteractionTransitoryAdapter createTriggerInteractionTransitoryAdapter( ITrigger trigger )
		{
			return new TriggerInteractionTransitoryAdapter( trigger, abstractModelStoreInteractionAdvisor, userInteractionConnection );
		}

		/// <summary>
		/// Sets the associated view.
		/// </summary>
		/// <param name="view">the view this table is used within</param>
		public virtual void setAssociatedView(IViewInteraction view)
		{
			associatedView = view;
		}

		/// <summary>
		/// Retrieves the associated view.
		/// </summary>
		/// <returns> IViewInteraction</returns>
		private IViewInteraction getAssociatedView()
		{
			return associatedView;
		}

		/// <summary>
		/// Accessor for the tablespace drop down list.
		/// </summary>
		public virtual ITablespaceIterator queryAvailableTablespaces()
		{
			return new TablespaceIterator(
				Table.getOwningSchema().OwningDatabase,
				Table,
				abstractModelStoreInteractionAdvisor,
				userInteractionConnection
				);
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// 
		/// </summary>
		public virtual IColumnIterator Columns
		{
			get 
			{ 
				// Columns come from the native table, so the graph is loaded first to include
				// columns not yet read from the store.
				fullyLoadGraph();
				ArrayList adapterCollection = new ArrayList(10);
				IColumnConsumer columnConsumer = new AdapterColumnConsumer( adapterCollection );
				Table.enumerateColumns( columnConsumer );

				return new ColumnIterator(
					(System.Collections.ArrayList) adapterCollection,
					abstractModelStoreInteractionAdvisor,
					userInteractionConnection
					);
			}			
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual IKeyConstraintIterator KeyConstraints
		{
			get 
			{ 
				return new KeyConstraintIterator(
					Table,
					abstractModelStoreInteractionAdvisor,
					userInteractionConnection
					);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual IIndexIterator Indexes
		{
			get 
			{ 
				return new IndexIterator(
					Table,
					abstractModelStoreInteractionAdvisor,
					userInteractionConnection
					);
			}
		}

		/// <summary>
		/// Wraps the native check constraint in a ICheckConstraintInteraction adapter 
		/// object which is then added to a check constraint iterator.
		/// </summary>
		/// <returns>ICheckConstraintIterator</returns>
		public virtual ICheckConstraintIterator CheckConstraints
		{
			get 
			{ 
				// Add the adapter to the iterator
				return new CheckConstraintIterator(
					Table,
					abstractModelStoreInteractionAdvisor,
					userInteractionConnection
					);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual ITriggerIterator Triggers
		{
			get 
			{ 
				return new TriggerIterator(
					Table,
					abstractModelStoreInteractionAdvisor,
					userInteractionConnection
					);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual IRelationshipIterator Relationships
		{
			get 
			{ 
				// Relationships may involve other tables, so the graph is fully loaded before they
				// are listed.
				fullyLoadGraph(); 
				return new RelationshipIterator(
					Table,
					abstractModelStoreInteractionAdvisor,
					userInteractionConnection
					);
			}
		}
 
		/// <summary>
		/// 
		/// </summary>
		public virtual string MappedFrom
		{
			get
			{
				return Table.TraceabilityLink.SourceCachedName;
			}
		}

		/// <summary>
		/// Returns the native table wrapped by this adapter.
		/// </summary>
		private ITable Table
		{
			get { return (ITable)abstractDataModelElement; }
		}

		#endregion

		#region read only properties

		///<summary>
		/// The schema accessor method
		/// </summary>
		public virtual ISchemaInteraction Schema
		{
			get
			{
				return createSchemaInteractionTransitoryAdapter( Table.getOwningSchema() );
			}
		}

		/// <summary>
		/// Supported by RoseDb API.
		/// 
		/// Property definition: tableSpace
		/// </summary>
		public virtual string TableSpace
		{
			get
			{
				// A table with no tablespace reads as an empty string, which the setter treats as
				// "clear the tablespace".
				return Table.AssociatedWithTableSpace ? Table.AssociatedTableSpace.getName() : "";
			}
			set
			{
				// Comparison ignores case, so changing only the case of the name does nothing. A
				// null value throws here.
				if( !TableSpace.ToUpper().Equals(value.ToUpper()) )
				{
					if( value.Length > 0 )
					{
                        Table.AssociatedTableSpace = Table.getOwningSchema().OwningDatabase.getTableSpace( value );
					}
					else
					{
						// An empty name resets the table to its initial tablespace association
						// instead of looking up a tablespace.
						Table.initialAssociatedTableSpace();
					}
				}
			}
		}

		/// <summary>
		/// 
		/// Property definition: synonyms
		/// 
		/// Returns a synonym iterator over this table.
		/// </summary>
		public virtual ISynonymIterator Synonyms
		{
			get
			{
				return new SynonymnIterator(Table, abstractModelStoreInteractionAdvisor);
			}
			// Assignments are ignored; synonyms are always read from the table.
			set{}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual string CorrelationName
		{
			get
			{
				return correlationName;
			}
			set
			{
				// When a name is already set, a different name (ignoring case) is first passed to
				// the view so its dependencies are renamed, then stored. The view must be set by
				// then, and value must not be null.
				if (CorrelationName != null)
				{
					if( !CorrelationName.ToUpper().Equals (value.ToUpper()) )
					{	
						getAssociatedView().dependencyNameChange( CorrelationName, value);
						correlationName = value;
					}
				}
				else
				{
					// The first name is stored without telling the view, since the view has no old
					// name to replace.
					if (CorrelationName == null)
						correlationName = value;
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual IEntityColumnIterator EntityColumns
		{
			get
			{
				return new EntityColumnIterator( this, abstractModelStoreInteractionAdvisor, userInteractionConnection );
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public virtual string CorrelationCodeName
		{
			get
			{
				// The code name is held by the view under the correlation name, so a view must be
				// associated before this is read.
				return getAssociatedView().getViewDepencyCodeName( CorrelationName );
			}
		}

		/// <summary>
		/// Sets the Table's short name and updates any appropriate clients
		/// (currently only the Query associated with it).
		/// </summary>
		public virtual void setShortenCorrelationName( string name )
		{
			// Same pattern as CorrelationName: the first code name is just stored; a later change,
			// ignoring case, is passed on to the view with the correlation name and the old code
			// name.
			if( getShortenCorrelationName() != null )
			{
				if( !getShortenCorrelationName().ToUpper().Equals( name.ToUpper() ) )
				{	
					getAssociatedView().dependencyCodeNameChange( CorrelationName, getShortenCorrelationName(), name );
					codeNameofCorrelation = name;
				}
			}
			else
			{
				if( getShortenCorrelationName() == null )
				{
					codeNameofCorrelation = name;
				}
			}
		}

		/// <summary>
		/// Retrieves the shortened name or code name for this table.
		/// </summary>
		/// <returns> String
		/// </returns>
		private string getShortenCorrelationName()
		{
			return codeNameofCorrelation;
		}

		/// <summary>
		/// Indicates if the length of table name is valid or not.
		/// </summary>
		/// <returns> bool
		/// </returns>
		public virtual bool queryCorrelationNameLengthValid()
		{
			return getAssociatedView().queryNameLengthValid( CorrelationName );
		}

		#endregion
		#region Required stubbed methods

		/// <summary>
		/// 
		/// </summary>
		public virtual bool querySupportsInsteadOfTrigger()
		{
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		protected internal virtual void refreshDataModel()
		{
			// Called by fullyLoadGraph() to load the rest of the table from the model store.
			abstractModelStoreInteractionAdvisor.refreshDataModel( 5, 26 );
		}

		#endregion

		#region Lazy Load Implementation
		/// <summary>
		/// if this table has not completed lazy load, then fully load it
		/// </summary>
		private void fullyLoadGraph()
		{
			ITable nativeTable = Table;

			if ( !nativeTable.LoadComplete )
			{
				// save off important stuff 
				sbyte tableStateVal = nativeTable.StateVal;
				// Loading marks the table and its removed elements as changed, so both are
				// captured first and put back afterwards.
				ArrayList[] removedElements = nativeTable.storeRemovedElements();

				string storedName = nativeTable.StoredName;
				string modifiedName = nativeTable.getName();
				// If the user renamed the table, the stored name is put back for the load so the
				// store finds the table, and the new name is reapplied after.
				if ( !storedName.ToUpper().Equals( modifiedName.ToUpper() ) )
				{
					setName( storedName );
				}

				// perform the ascertained name lazy load
				refreshDataModel();
				
				if ( !storedName.ToUpper().Equals( modifiedName.ToUpper() ) )
				{
					setName( modifiedName );
				}

				// Set before the state is restored so later calls skip this load.
				nativeTable.LoadComplete = true;

				// restore important stuff
				switch ( tableStateVal )
				{
					// State 1 returns the table to its initial state and 2 marks it modified;
					// other values need no restore.
					case 1 :
						nativeTable.resetInitialState();
						break;
					case 2 :
						nativeTable.forceToModified();
						break;
					case 0 :
						break;
					case 3 :
						break;
					case 4 :				
						break;
				}

				// reset removed elements, which is a way of storing
				// things that may have been removed from the graph.
				nativeTable.resetRemovedElementState( removedElements );
			}
		}
		#endregion

		/// <summary>
		/// Queries whether the table has a ROWID column
		/// </summary>
		/// <returns> boolean </returns>
		public virtual bool queryHasROWIDColumn()
		{
			IColumnIterator iter = Columns;
			while (iter.hasMore())
			{
				IColumnInteraction column = iter.next();
				// Compares the data type exactly, so a type named in other case is not matched.
				if (column.DataType.Equals("ROWID") )
				{
					return true;
				}
			}
			return false;
		}

	}

}
