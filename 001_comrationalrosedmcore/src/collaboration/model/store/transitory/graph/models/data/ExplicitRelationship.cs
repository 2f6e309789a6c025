/*
 * Models a relationship backed by an actual unique constraint and reference constraint pair. Most
 * of its state is derived from the reference constraint's columns rather than from stored data.
 * Multiplicity and the identifying flag are read from column nullability, unique-key coverage and
 * primary-key membership, and the setters change those columns or table keys to match. The
 * reference role's upper bound is kept consistent with whether the key columns are unique, and
 * table keys are added or dropped only after the model's initial state is committed. When removed,
 * the relationship is demoted to an implicit one that takes over its identity.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
    using System;
	
	internal class ExplicitRelationship : AbstractRelationship, IExplicitRelationship
	{
		new private const string DEFAULT_NAME = "";
		new private const char DEFAULT_NAME_DELIMETER = ':';
		
		private IImplicitRelationship associatedImplicitRelationship;
		private UniqueConstraint owningUniqueConstraint;
		private ReferenceConstraint owningReferenceConstraint;
		
		
		/// <summary>
		/// Registers itself with the unique constraint and clears both role names with
		/// IGNORE_STATE. It then records whether the key columns already form part of the primary
		/// key at creation.
		/// </summary>
		internal ExplicitRelationship(UniqueConstraint owningUniqueConstraint, ReferenceConstraint owningReferenceConstraint) : base(DEFAULT_NAME, owningUniqueConstraint.getDataModel(), owningUniqueConstraint, owningReferenceConstraint)
		{
			this.owningUniqueConstraint = owningUniqueConstraint;
			this.owningReferenceConstraint = owningReferenceConstraint;
			
			owningUniqueConstraint.addRelationship(this);
			
			setUniqueConstraintRoleNameData(DEFAULT_NAME, IDataGraphVertex_Fields.IGNORE_STATE);
			setReferenceConstraintRoleNameData(DEFAULT_NAME, IDataGraphVertex_Fields.IGNORE_STATE);
			
			wasInitiallyIdentifyingRelationship = IdentifyingRelationship;
		}
		
		public override void removeFromOwner()
		{
			// Drops the reference constraint from its table first, then the paired implicit
			// relationship if one is set.
			owningReferenceConstraint.removeFromTable();
			
			if (hasAssociatedImplicitRelationship())
			{
				associatedImplicitRelationship.removeFromOwner();
			}
		}
		
		public override void nameChange(string originalName, string newName)
		{
			//do nothing.
		}
		
		public override bool canChangeNameTo(string newName)
		{
			return true;
		}
		
		public override void setName(string name)
		{
			// Renaming to the same name does nothing. With this class's canChangeNameTo returning
			// true and nameChange doing nothing, only the name attribute is written.
			if (stateChanged(getName(), name))
			{
				if (canChangeNameTo(name))
				{
					string originalName = getName();
					
					nameChange(originalName, name);
					
					NameDataAttributeOnly = name;
				}
				else
				{
					throw createNamespaceConflictException();
				}
			}
		}
		
		ElementNamespaceConflictException createNamespaceConflictException()
		{
			return new ElementNamespaceConflictException();
		}
		
		public virtual IImplicitRelationship AssociatedImplicitRelationship
		{
			get
			{
				return associatedImplicitRelationship;
			}
			
			set
			{
				associatedImplicitRelationship = value;
			}
			
		}
		
		public override ITable getUniqueConstraintOwningTable()
		{
			return owningUniqueConstraint.OwningTable;
		}
		
		public override ITable getReferenceConstraintOwningTable()
		{
			return owningReferenceConstraint.OwningTable;
		}
		
		public override IUniqueConstraint getUniqueConstraint()
		{
			return owningUniqueConstraint;
		}
		
		public override IReferenceConstraint getReferenceConstraint()
		{
			return owningReferenceConstraint;
		}
		
		/// <summary>
		/// Derived from the key columns rather than stored: any nullable column in the reference
		/// constraint makes the unique-constraint role zero-to-one.
		/// </summary>
		public override bool UniqueConstraintRoleMultiplicityZeroToOne
		{
			get
			{
				return owningReferenceConstraint.anyOwningColumnsNullable();
			}
			
		}
		
		public override bool UniqueConstraintRoleMultiplicityOne
		{
			get
			{
				return !UniqueConstraintRoleMultiplicityZeroToOne;
			}
			
		}
		
		/// <summary>
		/// Forces every nullable key column to not-nullable, which makes the role exactly one, then
		/// marks the relationship modified.
		/// </summary>
		public override void setUniqueConstraintMultiplicityToOne()
		{
			if (!UniqueConstraintRoleMultiplicityOne)
			{
				owningReferenceConstraint.enumerateKey(new AnonymousClassIColumnConsumer(this));
				
				modified();
			}
		}
		
		/// <summary>
		/// Makes every not-nullable key column nullable, so the role reads as zero-to-one.
		/// </summary>
		public override void setUniqueConstraintMultiplicityToZeroToOne()
		{
			if (!UniqueConstraintRoleMultiplicityZeroToOne)
			{
				owningReferenceConstraint.enumerateKey(new AnonymousClassIColumnConsumer1(this));
				
				modified();
			}
		}
		
		/// <summary>
		/// True when all key columns are also covered by a unique constraint, meaning each parent
		/// row has at most one child row.
		/// </summary>
		public virtual bool ReferenceConstraintRoleMultiplicityZeroToOne
		{
			get
			{
				return owningReferenceConstraint.allOwningColumnsAlsoUniqueConstraint();
			}
			
		}
		
		public virtual bool ReferenceConstraintRoleMultiplicityZeroToMany
		{
			get
			{
				return !ReferenceConstraintRoleMultiplicityZeroToOne;
			}
			
		}
		
		private IColumn[] ReferenceConstraintOwningColumns
		{
			get
			{
				return owningReferenceConstraint.Columns;
			}
			
		}
		
		private bool ReferenceConstraintKeyUnique
		{
			get
			{
				return owningReferenceConstraint.allOwningColumnsAlsoUniqueConstraint();
			}
			
		}
		
		/// <summary>
		/// If the lower bound counts as changed, it is stored and the explicit upper bound flag is
		/// cleared. The key is then made non-unique, since an open upper bound cannot sit on a
		/// unique key.
		/// </summary>
		public override void setReferenceConstraintRoleMultiplicityLowerBound(int multiplicityLowerBound)
		{
			if (lowerBoundValueChangedWithUpperBound(multiplicityLowerBound, false))
			{
				setReferenceConstraintRoleMultiplicityLowerBoundValueData(multiplicityLowerBound, IDataGraphVertex_Fields.IGNORE_STATE);
				setIsReferenceConstraintRoleMultiplicityUpperBoundData(false, IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
			ensureNonUniquenessInReferenceConstraintKey();
		}
		
		public override void setReferenceConstraintRoleMultiplicity(int multiplicityLowerBound, int multiplicityUpperBound)
		{
			// Any change to either bound stores both bounds and marks the upper bound as
			// explicitly set.
			if (stateChanged(getReferenceConstraintRoleMultiplicityUpperBoundValueData(), multiplicityUpperBound) || lowerBoundValueChangedWithUpperBound(multiplicityLowerBound, true))
			{
				setReferenceConstraintRoleMultiplicityLowerBoundValueData(multiplicityLowerBound, IDataGraphVertex_Fields.IGNORE_STATE);
				setReferenceConstraintRoleMultiplicityUpperBoundValueData(multiplicityUpperBound, IDataGraphVertex_Fields.IGNORE_STATE);
				
				setIsReferenceConstraintRoleMultiplicityUpperBoundData(true, IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
			// Example: bounds (0, 1) on a non-unique key add a unique key over the key columns,
			// and (0, 5) on a unique key remove it. An upper bound of 0 or less changes neither.
			if (multiplicityUpperBound == 1)
			{
				ensureUniquenessInReferenceConstraintKey();
			}
			else if (multiplicityUpperBound > 1)
			{
				ensureNonUniquenessInReferenceConstraintKey();
			}
		}
		
		void  ensureUniquenessInReferenceConstraintKey()
		{
			// Table keys are only touched after the initial state is committed, so building the
			// model from stored data leaves its unique keys untouched.
			if (getDataModel().InitialStateCommitted && (!ReferenceConstraintKeyUnique))
				getReferenceConstraintOwningTable().addUniqueKeyConstraint(ReferenceConstraintOwningColumns);
		}
		
		void  ensureNonUniquenessInReferenceConstraintKey()
		{
			if (getDataModel().InitialStateCommitted && ReferenceConstraintKeyUnique)
				getReferenceConstraintOwningTable().removeUniqueKeyConstraint(ReferenceConstraintOwningColumns);
		}
		
		public override int getReferenceConstraintRoleMultiplicityLowerBound()
		{
			return base.getReferenceConstraintRoleMultiplicityLowerBound();
		}
		
		public override int getReferenceConstraintRoleMultiplicityUpperBound()
		{
			// Reading has a side effect: a unique key caps the stored upper bound. For example, a
			// stored 5 is overwritten with 1 and 1 is returned.
			if (ReferenceConstraintKeyUnique && base.getReferenceConstraintRoleMultiplicityUpperBoundValueData() > 1)
				base.setReferenceConstraintRoleMultiplicityUpperBoundValueData(1, IDataGraphVertex_Fields.IGNORE_STATE);
			
			return base.getReferenceConstraintRoleMultiplicityUpperBoundValueData();
		}
		
		public override bool isReferenceConstraintRoleMultiplicityUpperBound()
		{
			// A unique key forces the explicit upper bound flag to true before it is read,
			// matching the clamp in the upper bound getter.
			if (ReferenceConstraintKeyUnique)
				base.setIsReferenceConstraintRoleMultiplicityUpperBoundData(true, IDataGraphVertex_Fields.IGNORE_STATE);
			
			return base.getIsReferenceConstraintRoleMultiplicityUpperBoundData();
		}
		
		public override bool IdentifyingRelationship
		{
			get
			{
				// The relationship is identifying exactly when every key column belongs to the
				// primary key.
				return owningReferenceConstraint.allOwningColumnsPartOfPrimaryKey();
			}
			
		}
		
		public override void setAsIdentifyingRelationship()
		{
			// Only a non-identifying, non-reflexive relationship is changed. If the child table
			// has no primary key yet, the key columns are first added to a new one. The snapshot
			// pass then adds them with ordinals 0, 1, 2 in key order.
			if (NonIdentifyingRelationship && NonReflexive)
			{
				if (!getReferenceConstraintOwningTable().containsPrimaryKeyConstraint())
					getReferenceConstraint().enumerateKey(new AnonymousClassIColumnConsumer2(this));
				
				owningReferenceConstraint.enumerateKeySnapshot(new AnonymousClassIColumnConsumer3(this));
				
				modified();
			}
			
			// The initial-identifying flag is set even when nothing changed, for example on a
			// reflexive relationship.
			wasInitiallyIdentifyingRelationship = true;
		}
		
		public override void setAsNonIdentifyingRelationship()
		{
			if (IdentifyingRelationship && NonReflexive)
			{
				// Removes each key column from the primary key, working from a snapshot of the
				// key's columns.
				owningReferenceConstraint.enumerateKeySnapshot(new AnonymousClassIColumnConsumer4(this));
				
				modified();
			}
			
			wasInitiallyIdentifyingRelationship = false;
		}
		
		public override void removed()
		{
			// Only an existent relationship is demoted. The data model turns it into an implicit
			// relationship that inherits this unique identity, resets its initial state and is
			// marked modified. This relationship then resets its own initial state.
			if (Existent)
			{
				base.removed();
				
				IImplicitRelationship implicitRelationship = getDataModel().demoteRelationship(this);
				
				implicitRelationship.setUniqueIdentity(getUniqueIdentity());
				implicitRelationship.resetInitialState();
				implicitRelationship.modified();
				
				resetInitialState();
			}
		}
		
		public virtual bool hasAssociatedImplicitRelationship()
		{
			return !(associatedImplicitRelationship == null);
		}
		
		public override void accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			// Visits the reference constraint and its dependents before this relationship, and
			// nothing when acceptVisitor returns false.
			if (acceptVisitor())
			{
				owningReferenceConstraint.accept(dataModelVisitor);
				((IDataModelVisitor) dataModelVisitor).visit(this);
			}
		}
		
		public override bool isExplicitRelationship()
		{
			return true;
		}
		
		/// <summary>
		/// This override and the three after it bypass name-length checks, shortened-name checks
		/// and the SQL name map, and always report success.
		/// </summary>
		internal override bool queryThisNameLengthValid(string name)
		{
			return true;
		}
		
		internal override bool canChangeShortennameTo(string shortname)
		{
			return true;
		}
		
		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}
		
		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			return true;
		}
		
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(ExplicitRelationship enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExplicitRelationship enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExplicitRelationship enclosingInstance;
			public ExplicitRelationship Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.Nullable)
					column.setAsNotNullable();
			}
		}
		private class AnonymousClassIColumnConsumer1 : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer1(ExplicitRelationship enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExplicitRelationship enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExplicitRelationship enclosingInstance;
			public ExplicitRelationship Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.NotNullable)
					column.setAsNullable();
			}
		}
		private class AnonymousClassIColumnConsumer2 : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer2(ExplicitRelationship enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExplicitRelationship enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExplicitRelationship enclosingInstance;
			public ExplicitRelationship Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				column.addToPrimaryKeyConstraint();
			}
		}
		private class AnonymousClassIColumnConsumer3 : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer3(ExplicitRelationship enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExplicitRelationship enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExplicitRelationship enclosingInstance;
			public ExplicitRelationship Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Starts at 0 for each new consumer, so every setAsIdentifyingRelationship call
			/// numbers the primary key columns from 0.
			/// </summary>
			private int ordinalPositionCount = 0;
			public virtual void  consumeColumn(IColumn column)
			{
				column.addToPrimaryKeyConstraint(ordinalPositionCount++);
			}
		}
		private class AnonymousClassIColumnConsumer4 : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer4(ExplicitRelationship enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ExplicitRelationship enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ExplicitRelationship enclosingInstance;
			public ExplicitRelationship Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				column.removeFromPrimaryKeyConstraint();
			}
		}
	}
}
