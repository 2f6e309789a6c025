/*
 * Implements a unique key constraint that also carries index settings, a fill factor and a
 * clustered flag, stored in a shared data shape. It holds the explicit relationships that refer to
 * it and keeps their foreign keys in step. Inserting a key column copies it into each referencing
 * foreign key, and for identifying relationships into that table's primary key too. Removing a
 * column strips the matching foreign key column, and a swap swaps the matching foreign key
 * positions. The IndexClustered setter refuses to make this constraint clustered while any index
 * or unique constraint on the table already is.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal abstract class UniqueConstraint:KeyConstraint, IUniqueConstraint, IIndexProperties
	{
		virtual public bool IndexClustered
		{
			get
			{
				return getIsIndexClusteredData();
			}
			
			// Acts only when stateChanged reports a new value. Clearing the flag is always
			// written; setting it is written only when no index or unique constraint on the owning
			// table is clustered, and otherwise ClusteredIndexConstraintAlreadyExistsException is
			// thrown and nothing is written.
			set
			{
				if (stateChanged(getIsIndexClusteredData(), value))
				{
					if (!value)
					{
						// The flag is written with IGNORE_STATE, whereas the fill factor setter
						// below writes with UPDATE_STATE.
						setIsIndexClusteredData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
					}
					else if (!clusteredIndexConstraintAlreadyExists())
					{
						setIsIndexClusteredData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
					}
					else
					{
						throw createClusteredIndexConstraintAlreadyExistsException();
					}
				}
			}
			
		}
		virtual public int IndexFillFactor
		{
			get
			{
				return getIndexFillFactorData();
			}
			
			// Stored with UPDATE_STATE and without a range check, so any int is accepted.
			set
			{
				updateIndexFillFactorData(value);
			}
			
		}
		private static com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape uniqueConstraintShape;
		/// <summary>
		/// Explicit relationships whose reference constraints point at this key; addRelationship
		/// fills it, and every step below that propagates a change reads it.
		/// </summary>
		internal RelationshipList relationshipList;
		
		private void  InitBlock()
		{
			relationshipList = createRelationshipList();
		}
		
		/// <summary>
		/// InitBlock runs after the base constructor, so relationshipList is still null while base
		/// construction is in progress.
		/// </summary>
		internal UniqueConstraint(System.String uniqueConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns):base(uniqueConstraintName, uniqueIdentity, owningColumns, uniqueConstraintShape)
		{
			InitBlock();
		}
		
		/// <summary>
		/// Runs before the first instance constructor, so uniqueConstraintShape is ready when the
		/// constructor passes it to the base; it names the two stored entries with the type codes
		/// given here.
		/// </summary>
		static UniqueConstraint()
		{
			uniqueConstraintShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(2);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) uniqueConstraintShape).defineShape("indexFillFactor", 3);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) uniqueConstraintShape).defineShape("isIndexClustered", 5);
		}
		
		private bool getIsIndexClusteredData()
		{
			return getBooleanData("isIndexClustered");
		}
		
		private void  updateIsIndexClusteredData(bool isIndexClustered)
		{
			setBooleanData("isIndexClustered", isIndexClustered, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsIndexClusteredData(bool isIndexClustered, System.SByte updateState)
		{
			setBooleanData("isIndexClustered", isIndexClustered, updateState);
		}
		
		private int getIndexFillFactorData()
		{
			return getIntegerData("indexFillFactor");
		}
		
		private void  updateIndexFillFactorData(int indexFillFactor)
		{
			setIntegerData("indexFillFactor", indexFillFactor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIndexFillFactorData(int indexFillFactor, System.SByte updateState)
		{
			setIntegerData("indexFillFactor", indexFillFactor, updateState);
		}
		
		/// <summary>
		/// Checks the whole owning schema, not just the table: a name already used by any non-index
		/// constraint in the schema is refused.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return !owningTable.owningSchema.containsNonIndexConstraint(newName);
		}
		
		public override void  nameChange(System.String originalName, System.String newName)
		{
			owningTable.uniqueConstraintNameChange(originalName, newName);
		}
		
		public override void  removeFromTable()
		{
			OwningTable.removeUniqueConstraint(getName());
		}
		
		internal virtual void  addRelationship(ExplicitRelationship explicitRelationship)
		{
			relationshipList.addElement(explicitRelationship);
		}
		
		public virtual void  enumerateRelationships(IRelationshipConsumer relationshipConsumer)
		{
			relationshipList.enumerate(relationshipConsumer);
		}
		
		public virtual void  enumerateAllRelationships(IRelationshipConsumer relationshipConsumer)
		{
			enumerateRelationships(relationshipConsumer);
		}
		
		/// <summary>
		/// Relationships are updated before base.insertIntoKey, so each referencing foreign key
		/// still has its old layout when the consumer looks up the neighbouring column. The
		/// relationships of foreign keys on the column are then marked modified.
		/// </summary>
		internal override void  insertIntoKey(Column column, int ordinalPositionInKey)
		{
			enumerateRelationships(new AnonymousClassIRelationshipConsumer(column, ordinalPositionInKey, this));
			updateAffectedRelationships(column);
			
			base.insertIntoKey(column, ordinalPositionInKey);
		}
		
		internal override void  addToKey(Column column)
		{
			// Appends at the end: with three key columns the new one goes to position 3.
			insertIntoKey(column, owningColumns.size());
		}
		
		internal override void  removeFromKey(Column column)
		{
			// The position must be read before base.removeFromKey, because afterwards the column
			// is no longer in the key; this position then picks the matching foreign key column in
			// each relationship.
			int ordinalPositionInKey = getOrdinalPositionInKey(column);
			base.removeFromKey(column);
			enumerateRelationships(new AnonymousClassIRelationshipConsumer1(ordinalPositionInKey, this));
			updateAffectedRelationships(column);
		}
		
		/// <summary>
		/// Only columns in some foreign key are handled; each foreign key constraint on the column
		/// has its relationship marked modified, and other key constraints are ignored.
		/// </summary>
		public virtual void  updateAffectedRelationships(Column column)
		{
			if (column.PartOfForeignKey)
			{
				column.enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer(this));
			}
		}
		
		public override void  removed()
		{
			// The Existent check makes a repeated call do nothing; the base removal runs first,
			// then the foreign key relationships of each key column are marked modified.
			if (Existent)
			{
				base.removed();
				enumerateKey(new AnonymousClassIColumnConsumer(this));
			}
		}
		
		internal override void  swapOrdinalPositionOfColumnObjectsInKey(Column column, Column otherColumn)
		{
			// Relationships are handled first because the consumer reads both columns' positions
			// in this key, which the base call then exchanges. Example: columns at positions 0 and
			// 2 make each referencing foreign key swap its columns at 0 and 2.
			enumerateRelationships(new AnonymousClassIRelationshipConsumer2(column, otherColumn, this));
			base.swapOrdinalPositionOfColumnObjectsInKey(column, otherColumn);
		}
		
		public override bool isForeignKeyConstraint()
		{
			return false;
		}
		
		public override bool isIndexConstraint()
		{
			return false;
		}
		
		private bool clusteredIndexConstraintAlreadyExists()
		{
			// A consumer cannot return a value, so a MutableBoolean collects the result; the scan
			// covers every key constraint of the owning table, this one included.
			com.rational.rose.dm.util.MutableBoolean clusteredIndexConstraintAlreadyExists = new com.rational.rose.dm.util.MutableBoolean(false);
			owningTable.enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer1(clusteredIndexConstraintAlreadyExists, this));
			return clusteredIndexConstraintAlreadyExists.True;
		}
		
		private ClusteredIndexConstraintAlreadyExistsException createClusteredIndexConstraintAlreadyExistsException()
		{
			return new ClusteredIndexConstraintAlreadyExistsException();
		}
		
		public virtual void  setIndexAsClustered()
		{
			IndexClustered = true;
		}
		
		public virtual void  setIndexAsNonClustered()
		{
			// Any ClusteredIndexConstraintAlreadyExistsException is caught here and dropped, so
			// this call never passes that exception on.
			try
			{
				IndexClustered = false;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException)
			{
			}
		}
		
		private RelationshipList createRelationshipList()
		{
			return new RelationshipList();
		}
		
		public override void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			// Visits this node alone, through the IUniqueConstraint overload.
			dataModelVisitor.visit((IUniqueConstraint) this);
		}
		
		public override void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				// The relationships on this key depend on it: they are reached, as from the
				// referencing table, through their reference constraints.
				for (int i = 0; i < relationshipList.size(); i++)
					relationshipList.elementAt(i).getReferenceConstraint().accept(dataModelVisitor);
				// Visited after all the reference constraints that depend on this key.
				dataModelVisitor.visit((IUniqueConstraint) this);
			}
		}
		
		private class AnonymousClassIRelationshipConsumer : IRelationshipConsumer
		{
			public AnonymousClassIRelationshipConsumer(Column column, int ordinalPositionInKey, UniqueConstraint enclosingInstance)
			{
				InitBlock(column, ordinalPositionInKey, enclosingInstance);
			}
			private void  InitBlock(Column column, int ordinalPositionInKey, UniqueConstraint enclosingInstance)
			{
				this.column = column;
				this.ordinalPositionInKey = ordinalPositionInKey;
				this.enclosingInstance = enclosingInstance;
			}
			private Column column;
			private int ordinalPositionInKey;
			private UniqueConstraint enclosingInstance;
			public UniqueConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// For one relationship: add a copy of the new column to the referencing table, then
			/// put that copy into the relationship's foreign key at the same ordinal position.
			/// </summary>
			public virtual void  consumeRelationship(IRelationship relationship)
			{
				IReferenceConstraint referenceConstraint = relationship.getReferenceConstraint();
				ITable owningTable = referenceConstraint.OwningTable;
				IColumn cloneColumn = owningTable.addColumnLikeX(column);
				Column referenceColumn = Enclosing_Instance.owningTable.owningSchema.owningDatabase.owningDataModel.getColumn(cloneColumn);
				// In an identifying relationship the copy also joins the referencing table's
				// primary key, unless that primary key is this constraint itself.
				if (relationship.IdentifyingRelationship)
				{
					IPrimaryKeyConstraint primaryKeyConstraint = owningTable.PrimaryKeyConstraint;
					if (!((System.Object) primaryKeyConstraint == (System.Object) Enclosing_Instance))
					{
						PrimaryKeyConstraint referencePrimaryKeyConstraint = (PrimaryKeyConstraint) Enclosing_Instance.owningTable.owningSchema.getUniqueConstraint(primaryKeyConstraint);
						// The copy is placed beside the neighbouring foreign key column. Inserting
						// at 2: the foreign key column at 1 sits at, say, position 4 of the
						// referencing primary key, so the copy goes to 5. Inserting at 0: the
						// column at 0 is used and the copy takes its position, ahead of it.
						int relatedColumnPositionInKey = (ordinalPositionInKey == 0)?ordinalPositionInKey:ordinalPositionInKey - 1;
						Column relatedColumn = Enclosing_Instance.owningTable.owningSchema.owningDatabase.owningDataModel.getColumn(referenceConstraint.getColumnFromKeyAt(relatedColumnPositionInKey));
						int referencePrimaryPositionInKey = referencePrimaryKeyConstraint.getOrdinalPositionInKey(relatedColumn);
						referencePrimaryPositionInKey = (ordinalPositionInKey == 0)?referencePrimaryPositionInKey:referencePrimaryPositionInKey + 1;
						// This calls insertIntoKey again, so the change spreads on along that
						// primary key's own relationships.
						referencePrimaryKeyConstraint.insertIntoKey(referenceColumn, referencePrimaryPositionInKey);
					}
				}
				cloneColumn.addToForeignKeyConstraint((IForeignKeyConstraint) referenceConstraint, ordinalPositionInKey);
			}
		}
		
		private class AnonymousClassIRelationshipConsumer1 : IRelationshipConsumer
		{
			public AnonymousClassIRelationshipConsumer1(int ordinalPositionInKey, UniqueConstraint enclosingInstance)
			{
				InitBlock(ordinalPositionInKey, enclosingInstance);
			}
			private void  InitBlock(int ordinalPositionInKey, UniqueConstraint enclosingInstance)
			{
				this.ordinalPositionInKey = ordinalPositionInKey;
				this.enclosingInstance = enclosingInstance;
			}
			private int ordinalPositionInKey;
			private UniqueConstraint enclosingInstance;
			public UniqueConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

			public virtual void  consumeRelationship(IRelationship relationship)
			{
				IReferenceConstraint referenceConstraint = relationship.getReferenceConstraint();
				// Skips foreign keys too short to have a column at the removed position.
				if (ordinalPositionInKey < referenceConstraint.KeyColumnCount)
				{
					IColumn relatedColumn = referenceConstraint.getColumnFromKeyAt(ordinalPositionInKey);
					// The column leaves the other unique constraints it belongs to before it
					// leaves the foreign key.
					relatedColumn.enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer(relatedColumn, this));
					relatedColumn.removeFromForeignKeyConstraint((IForeignKeyConstraint) referenceConstraint);
				}
			}
			private class AnonymousClassIKeyConstraintConsumer : IKeyConstraintConsumer
			{
				public AnonymousClassIKeyConstraintConsumer(IColumn relatedColumn, AnonymousClassIRelationshipConsumer1 enclosingInstance)
				{
					InitBlock(relatedColumn, enclosingInstance);
				}
				private void  InitBlock(IColumn relatedColumn, AnonymousClassIRelationshipConsumer1 enclosingInstance)
				{
					this.relatedColumn = relatedColumn;
					this.enclosingInstance = enclosingInstance;
				}
				private IColumn relatedColumn;
				private AnonymousClassIRelationshipConsumer1 enclosingInstance;
				public AnonymousClassIRelationshipConsumer1 Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				public virtual void  consumeKeyConstraint(IKeyConstraint innerKeyConstraint)
				{
					// For each unique constraint on the column, the schema's own UniqueConstraint
					// object is found and its removeFromKey runs, which repeats this cascade for
					// that constraint's relationships.
					if (innerKeyConstraint.UniqueConstraint && !((System.Object) innerKeyConstraint == (System.Object) this))
					{
						Column relatedColumnIdentity = Enclosing_Instance.Enclosing_Instance.owningTable.owningSchema.owningDatabase.owningDataModel.getColumn(relatedColumn);
						((UniqueConstraint) Enclosing_Instance.Enclosing_Instance.owningTable.owningSchema.getUniqueConstraint((IUniqueConstraint) innerKeyConstraint)).removeFromKey(relatedColumnIdentity);
					}
				}
			}
		}
		
		private class AnonymousClassIKeyConstraintConsumer : IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer(UniqueConstraint enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(UniqueConstraint enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private UniqueConstraint enclosingInstance;
			public UniqueConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				// Only foreign keys are relevant; the relationship of each one is marked modified.
				if (keyConstraint.isForeignKeyConstraint())
				{
					((ForeignKeyConstraint) keyConstraint).getRelationship().modified();
				}
			}
		}
		
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(UniqueConstraint enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(UniqueConstraint enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private UniqueConstraint enclosingInstance;
			public UniqueConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				// Maps the interface column to the owning table's Column before its relationships
				// are updated.
				Enclosing_Instance.updateAffectedRelationships(Enclosing_Instance.owningTable.getColumn(column));
			}
		}
		
		private class AnonymousClassIRelationshipConsumer2 : IRelationshipConsumer
		{
			public AnonymousClassIRelationshipConsumer2(Column column, Column otherColumn, UniqueConstraint enclosingInstance)
			{
				InitBlock(column, otherColumn, enclosingInstance);
			}
			private void  InitBlock(Column column, Column otherColumn, UniqueConstraint enclosingInstance)
			{
				this.column = column;
				this.otherColumn = otherColumn;
				this.enclosingInstance = enclosingInstance;
			}
			private Column column;
			private Column otherColumn;
			private UniqueConstraint enclosingInstance;
			public UniqueConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship relationship)
			{
				IReferenceConstraint referenceConstraint = relationship.getReferenceConstraint();
				// Positions are read from this key before the base swap, so they are the positions
				// from before the swap.
				IColumn positionColumn = referenceConstraint.getColumnFromKeyAt(Enclosing_Instance.getOrdinalPositionInKey(column));
				IColumn otherPositionColumn = referenceConstraint.getColumnFromKeyAt(Enclosing_Instance.getOrdinalPositionInKey(otherColumn));
				referenceConstraint.swapOrdinalPositionOfColumnsInKey(positionColumn, otherPositionColumn);
			}
		}
		
		private class AnonymousClassIKeyConstraintConsumer1 : IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer1(com.rational.rose.dm.util.MutableBoolean clusteredIndexConstraintAlreadyExists, UniqueConstraint enclosingInstance)
			{
				InitBlock(clusteredIndexConstraintAlreadyExists, enclosingInstance);
			}
			private void  InitBlock(com.rational.rose.dm.util.MutableBoolean clusteredIndexConstraintAlreadyExists, UniqueConstraint enclosingInstance)
			{
				this.clusteredIndexConstraintAlreadyExists = clusteredIndexConstraintAlreadyExists;
				this.enclosingInstance = enclosingInstance;
			}
			private com.rational.rose.dm.util.MutableBoolean clusteredIndexConstraintAlreadyExists;
			private UniqueConstraint enclosingInstance;
			public UniqueConstraint Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				// Index and unique constraints are cast to IIndexProperties, which this class
				// implements; one clustered match is enough to set the flag.
				if (keyConstraint.isIndexConstraint() || keyConstraint.UniqueConstraint)
					if (((IIndexProperties) keyConstraint).IndexClustered)
						clusteredIndexConstraintAlreadyExists.setAsTrue();
			}
		}
	}
}
