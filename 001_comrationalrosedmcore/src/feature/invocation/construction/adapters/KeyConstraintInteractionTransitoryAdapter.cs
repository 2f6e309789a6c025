#region

using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.interaction.utilities;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.util;

#endregion

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// Editing-screen view of one key constraint. Every member reads the current constraint through
	/// Constraint, so the replacement made by the Type setter is seen by all later calls.
	/// </summary>
	public class KeyConstraintInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, IKeyConstraintInteraction
	{
		public virtual int Type
		{
			get
			{
				int type = 0;
				// Foreign key is tested first. A constraint matching none of the four kinds
				// reports 0.
				if (Constraint.isForeignKeyConstraint())
				{
					type = IKeyConstraintInteraction_Fields.FOREIGN_KEY;
				}
				else if (Constraint.isPrimaryKeyConstraint())
				{
					type = IKeyConstraintInteraction_Fields.PRIMARY_KEY;
				}
				else if (Constraint.isUniqueKeyConstraint())
				{
					type = IKeyConstraintInteraction_Fields.UNIQUE_KEY;
				}
				else if (Constraint.isIndexConstraint())
				{
					type = IKeyConstraintInteraction_Fields.INDEX;
				}
				return type;
			}

			set
			{
				// Setting the current type does nothing, so no constraint is rebuilt.
				int type = Type;
				if (value != type)
				{
					ITable table = Constraint.OwningTable;
					IKeyConstraint original = Constraint;
					// The key columns are copied out before the original is removed from its
					// table.
					ArrayList columnArrayList = new ArrayList(10);
					IColumnConsumer consumer = new AdapterColumnConsumer(columnArrayList);
					original.enumerateKey(consumer);
					IColumn[] columns = new IColumn[columnArrayList.Count];
					columnArrayList.CopyTo(columns);
					IKeyConstraint newConstraint = null;
					switch (value)
					{
						// A table may hold only one primary key; a second one is reported as an
						// editing error.
						case IKeyConstraintInteraction_Fields.PRIMARY_KEY :
							if (Constraint.OwningTable.containsPrimaryKeyConstraint() == false)
							{
								fullyLoadGraph();
								newConstraint = table.addPrimaryKeyConstraint(columns);
							}
							else
							{
								throw new InvalidOperationException(FeatureID_Fields.editingFeature, EditingMessageID_Fields.PRIMARY_KEY_ALREADY_EXISTS);
							}
							break;

						case IKeyConstraintInteraction_Fields.UNIQUE_KEY :
							fullyLoadGraph();
							newConstraint = table.addUniqueKeyConstraint(columns);
							break;

						case IKeyConstraintInteraction_Fields.INDEX :
							newConstraint = table.addIndexConstraint(columns);
							break;

						default :
							return;
					}
					// Transfer Relevant Properties
					if (original.InitiallyDeferred)
					{
						newConstraint.setAsInitiallyDeferred();
					}
					if (original.UniqueConstraint)
					{
						fullyLoadGraph();
					}

					// Removed only after the new constraint exists. The name is copied after
					// removal, so the old and new constraints never hold the same name at once.
					original.removeFromTable();

                    try
                    {
                        newConstraint.setName(original.getName());
                    }
                    catch (ElementNamespaceConflictException)
                    {
                        // Should never come here because the only constraint name is being set
                    }

					// From here on the adapter wraps the new constraint.
					abstractDataModelElement = newConstraint;
				}
			}
		}


		public virtual bool Unique
		{
			get
			{
				// Primary and unique keys always report true. Only an index carries its own flag,
				// and only an index accepts the setter.
				if (Constraint.isForeignKeyConstraint())
				{
					return false;
				}
				else if (Constraint.isIndexConstraint())
				{
					return ((IIndexConstraint) Constraint).IndexUnique;
				}
				else
				{
					// All other constraint types are unique
					return true;
				}
			}

			set
			{
				if (Constraint.isIndexConstraint())
				{
					((IIndexConstraint) Constraint).IndexUnique = value;
				}
			}
		}


		public virtual bool Cluster
		{
			get
			{
				bool cluster = false;
				IKeyConstraint constr = Constraint;
				// Only constraints implementing IIndexProperties have clustering. Others read
				// false and ignore writes.
				if (constr is IIndexProperties)
				{
					IIndexProperties indexProperties = (IIndexProperties)constr;
					cluster = indexProperties.IndexClustered;
				}
				return cluster;
			}

			set
			{
				IKeyConstraint constr = Constraint;
				if (constr is IIndexProperties)
				{
					IIndexProperties indexProperties = (IIndexProperties)constr;
					try
					{
						indexProperties.IndexClustered = value;
					}
					catch (ClusteredIndexConstraintAlreadyExistsException)
					{
						// Turns the model's exception into the editing feature's error message.
						throw new InvalidOperationException(FeatureID_Fields.editingFeature, EditingMessageID_Fields.CLUSTERED_INDEX_ALREADY_EXISTS);
					}
				}
			}
		}


		public virtual int PercentFree
		{
			get
			{
				int fillFactor = 0;
				IKeyConstraint constr = Constraint;
				// Fill factor reads 0 for constraints without index properties, and writes to them
				// are ignored.
				if (constr is IIndexProperties)
				{
					IIndexProperties indexProperties = (IIndexProperties)constr;
					fillFactor = indexProperties.IndexFillFactor;
				}
				return fillFactor;
			}

			set
			{
				IKeyConstraint constr = Constraint;
				if (constr is IIndexProperties)
				{
					IIndexProperties indexProperties = (IIndexProperties)constr;
					indexProperties.IndexFillFactor = value;
				}
			}
		}


		public virtual IColumnIterator KeyList
		{
			get
			{
				ArrayList columnArrayList = new ArrayList(10);
				IColumnConsumer consumer = new AdapterColumnConsumer(columnArrayList);
				// A null constraint gives an empty iterator.
				if (Constraint != null)
				{
					Constraint.enumerateKey(consumer);
				}

				return new ColumnIterator(columnArrayList, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}

			set
			{
				IColumnInteraction column = null;
				IColumn graphAnalog = null;

				// Adds each given column to the existing key; columns already in it are not
				// cleared. Only primary and unique keys are changed here.
				while (value.hasMore())
				{
					column = value.next();
					if (Constraint.isPrimaryKeyConstraint())
					{
						fullyLoadGraph();
						graphAnalog = Constraint.OwningTable.getColumn(column.Name);
						graphAnalog.addToPrimaryKeyConstraint();
					}
					else if (Constraint.isUniqueKeyConstraint())
					{
						fullyLoadGraph();
						graphAnalog = Constraint.OwningTable.getColumn(column.Name);
						graphAnalog.addToUniqueKeyConstraint((IUniqueKeyConstraint) Constraint);
					}
				}
			}
		}


		public virtual IElementInteraction Parent
		{
			get
			{
				return (IElementInteraction) Constraint.OwningTable;
			}
		}


		public virtual bool Deferrable
		{
			get
			{
				return Constraint.Deferrable;
			}

			set
			{
				Constraint.Deferrable = value;
			}
		}


		public virtual int DeferType
		{
			get
			{
				if (Constraint.InitiallyDeferred)
					return IKeyConstraintInteraction_Fields.INITIALLY_DEFERRED;

				return IKeyConstraintInteraction_Fields.INITIALLY_IMMEDIATE;
			}

			set
			{
				if (value == IKeyConstraintInteraction_Fields.INITIALLY_DEFERRED)
				{
					Constraint.setAsInitiallyDeferred();
				}
				else
				{
					Constraint.setAsNotInitiallyDeferred();
				}
			}
		}

		private IKeyConstraint Constraint
		{
			get
			{
				return (IKeyConstraint) abstractDataModelElement;
			}
		}


		public virtual ITableInteraction Table
		{
			get
			{
				return createTableInteractionTransitoryAdapter(Constraint.OwningTable);
			}
		}


		public KeyConstraintInteractionTransitoryAdapter(IKeyConstraint constraint, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(constraint, advisor, userInteractionConnection)
		{
		}

		/// Feature 2: Key Editing
		/// Add the specified column to the key.
		/// The operation is available for primary key, unique key, or index constraints.
		public virtual bool addToKeyList(IColumnInteraction columnInteraction)
		{
			IColumn column = null;
			// Primary and unique keys load the full table graph before editing; indexes are edited
			// without it.
			if (Constraint.isPrimaryKeyConstraint())
			{
				fullyLoadGraph();
				column = Constraint.OwningTable.getColumn(columnInteraction.Name);
				column.addToPrimaryKeyConstraint();
			}
			else if (Constraint.isUniqueKeyConstraint())
			{
				fullyLoadGraph();
				column = Constraint.OwningTable.getColumn(columnInteraction.Name);
				column.addToUniqueKeyConstraint((IUniqueKeyConstraint) Constraint);
			}
			if (Constraint.isIndexConstraint())
			{
				column = Constraint.OwningTable.getColumn(columnInteraction.Name);
				column.addToIndexConstraint((IIndexConstraint) Constraint);
			}
			return true;
		}


		/// Feature 2: Key Editing
		/// Remove the specified column to the key
		/// The operation is possible only if the column is in the key of the primary key, unique key, or index constraint,
		/// and the key is a composite key.
		public virtual bool removeFromKeyList(IColumnInteraction columnInteraction)
		{
			// A key with a single column cannot lose it; that case is reported as an error, not
			// returned as false.
			if (Constraint.hasCompositeKey())
			{
				IColumn column = Constraint.OwningTable.getColumn(columnInteraction.Name);
				if (Constraint.isPrimaryKeyConstraint())
				{
					fullyLoadGraph();
					column.removeFromPrimaryKeyConstraint();
				}
				else if (Constraint.isUniqueKeyConstraint())
				{
					fullyLoadGraph();
					column.removeFromUniqueKeyConstraint((IUniqueKeyConstraint) Constraint);
				}
				else if (Constraint.isIndexConstraint())
				{
					column.removeFromIndexConstraint((IIndexConstraint) Constraint);
				}

				return true;
			}
			else
			{
				throw new InvalidOperationException(FeatureID_Fields.editingFeature, EditingMessageID_Fields.NON_COMPOSITE_KEY_CANNOT_BE_REDUCED);
			}
		}


		/// Feature 2: Key Editing
		/// Swap the sequence of the specified two columns in the key.
		/// The operation is possible only if the key is a composite key.
		/// Reorder the keys in the specified order.
		public virtual bool swap(IColumnInteraction column1, IColumnInteraction column2)
		{
			// Unique constraints need the full graph before their columns are looked up by name.
			if (Constraint.UniqueConstraint)
			{
				fullyLoadGraph();
			}
			IColumn graphColumn1 = Constraint.OwningTable.getColumn(column1.Name);
			IColumn graphColumn2 = Constraint.OwningTable.getColumn(column2.Name);
			Constraint.swapOrdinalPositionOfColumnsInKey(graphColumn1, graphColumn2);
			return true;
		}


		/// Feature 2: Key Editing
		/// 在候选关键字集合返回Unique选择建否Enable。
		public virtual bool queryEnableUnique()
		{
			return Constraint.isIndexConstraint();
		}


		/// Feature 2: Key Editing
		/// 所选DBMS是否支持集群(Clustering)。
		/// 如支持时返回true。
		public virtual bool querySupportsClustering()
		{
			// Foreign keys never cluster; for other kinds the database definition decides.
			if (Constraint.isForeignKeyConstraint())
			{
				return false;
			}
				// Allow only one instance of clustered index per table  	
			else if (!Constraint.OwningTable.getOwningSchema().OwningDatabase.getDatabaseDefinition().canBeClustering(Constraint))
			{
				return false;
			}
			return true;
		}


		/// Feature 2: Key Editing
		/// Return the Iterator of the Candidate Key List in any order.
		/// The source of the candidate Keys is the column list of the associated table.
		/// Actually, all the Constraints have already been loaded from the model elements maintenance.
		public virtual IColumnIterator queryCandidateKeys()
		{
			ArrayList columnArrayList = new ArrayList(10);
			IColumnConsumer consumer = new AdapterColumnConsumer(columnArrayList);
			Constraint.enumerateCandidateColumnsForKey(consumer);
			int index = 0;
			// The index advances only when a column is kept, because RemoveAt shifts the next
			// column into the same slot. Example: in [A, B, C] with B rejected, B is removed at 1
			// and C, now at 1, is checked next.
			while (index < columnArrayList.Count)
			{
				IColumn column = (IColumn) columnArrayList[index];
				if (column.queryCanBeInUniqueKeyConstraint())
				{
					index++;
				}
				else
				{
					columnArrayList.RemoveAt(index);
				}
			}
			return new ColumnIterator(columnArrayList, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}


		public virtual IColumnIterator queryForeignKeys()
		{
			// Returns null, not an empty iterator.
			return null;
		}


		public virtual IColumnIterator queryAlternateKeys()
		{
			return null;
		}


		/// Feature 2: Key Editing
		/// Return whether the type of the key is editable.
		public virtual bool queryIsTypeChangeable()
		{
			return true;
		}


		/// Feature 2: Key Editing
		/// Return whether the cluster attribute of the key is editable.
		public virtual bool queryIsClusterChangeable()
		{
			return true;
		}


		/// Feature 2: Key Editing
		/// Return whether the percent free (fill factor) attribute of the key is editable.
		public virtual bool queryIsPercentFreeChangeable()
		{
			// The database definition decides whether this constraint takes a fill factor.
			if (!Constraint.OwningTable.getOwningSchema().OwningDatabase.getDatabaseDefinition().canBeFillFactor(Constraint))
			{
				return false;
			}

			return true;
		}


		/// Feature 2: Key Editing
		/// Return whether the Column List of the primary key, unique key, or index constraint is editable
		public virtual bool queryIsKeyListChangeable()
		{
			return true;
		}


		/// Feature 2: Key Editing
		/// Return whether the deferrable attribute of the key is editable.
		public virtual bool queryIsDeferrableChangeable()
		{
			sbyte databaseType = Constraint.OwningTable.getOwningSchema().OwningDatabase.DBMS;
			// Non-index constraints are always deferrable-editable. Indexes are editable only when
			// the database type is neither SYBASE nor MICROSOFT.
			return ! (Constraint.isIndexConstraint()) || (databaseType != IDatabaseType_Fields.SYBASE && databaseType != IDatabaseType_Fields.MICROSOFT);
		}

		/// note dependence upon model store structure
		private TableInteractionTransitoryAdapter createTableInteractionTransitoryAdapter(ITable table)
		{
			return new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}

		/// Feature 2: Key Editing
		/// Whether the Source model Element can be deleted
		/// the source model element is a Constraint element
		public virtual bool queryEnableDelete()
		{
			return true;
		}


		/// Feature 2: Key Editing
		/// Whether the Source model Element can be renamed
		/// the source model element is a Constraint element
		public virtual bool queryEnableRename()
		{
			return true;
		}

		/// The Adapter must touch the owning table in order to ensure that the table and its contained constraints have been fully loaded and
		/// their values may be consumed.
		///
		/// The strawman: the only way to ensure that removed constraints of an instantiated table will be told is to reconstruct the table
		/// itself. this unfortunately also reconstructs the columns.
		///
		/// note dependence upon model store structure
		private void fullyLoadGraph()
		{
			// Runs the reload at most once per table; LoadComplete is set below so later calls
			// skip it.
			ITable owningTable = Constraint.OwningTable;
			if (owningTable.LoadComplete == false)
			{
				// The refresh changes the table's state and its removed-element lists, so both are
				// captured first and put back afterwards.
				sbyte initialState = owningTable.StateVal;
				ArrayList[] rem = owningTable.storeRemovedElements();
				string currentName = owningTable.StoredName;
				string original = owningTable.getName();

				// Names are compared ignoring case. When they differ, the refresh runs while the
				// table carries its stored name, and the edited name is set again afterwards.
				if (currentName.ToUpper().Equals(original.ToUpper()) == false)
				{
					// Reset the table
					createTableInteractionTransitoryAdapter(owningTable).setName(currentName);
				}
				createTableInteractionTransitoryAdapter(owningTable).refreshDataModel();
				if (currentName.ToUpper().Equals(original.ToUpper()) == false)
				{
					createTableInteractionTransitoryAdapter(owningTable).setName(original);
				}
				owningTable.LoadComplete = true;
				// Restores the state held before the refresh: original is reset, modified is
				// forced back to modified, and the new and removed states are left as the refresh
				// leaves them.
				switch (initialState)
				{
					case ModelElementState_Fields.STATE_ORIGINAL :
						owningTable.resetInitialState();
						break;
					case ModelElementState_Fields.STATE_MODIFIED :
						owningTable.forceToModified();
						break;
					case ModelElementState_Fields.STATE_NEW :
						break;
					case ModelElementState_Fields.STATE_REMOVED_FROM_ORIGINAL :
						break;
					case ModelElementState_Fields.STATE_REMOVED_FROM_NEW :
						break;
				}
				// Now reconcile any removed column and constraint elements
				owningTable.resetRemovedElementState(rem);
			}
		}
	}
}
