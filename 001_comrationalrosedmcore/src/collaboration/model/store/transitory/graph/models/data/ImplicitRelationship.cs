/*
 * Represents a relationship between a unique-constraint table and a reference-constraint table
 * that has no constraint objects of its own. Its identifying flag and its unique-side multiplicity
 * are stored as named booleans. They live in a data collection laid out by a shared static shape
 * with two fields. Naming and removal are delegated to the unique-constraint table, which keeps
 * these relationships by name. SQL-name hooks succeed without any bookkeeping.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{

	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;

	internal class ImplicitRelationship:AbstractRelationship, IImplicitRelationship
	{
		/// <summary>
		/// Only a one-or-zero-to-one choice is stored, so this is always the opposite of the stored
		/// multiplicity-one flag.
		/// </summary>
		override public bool UniqueConstraintRoleMultiplicityZeroToOne
		{
			get
			{
				return !UniqueConstraintRoleMultiplicityOne;
			}
			
		}
		override public bool UniqueConstraintRoleMultiplicityOne
		{
			get
			{
				return getIsUniqueConstraintRoleMultiplicityOneData();
			}
			
		}
		override public bool IdentifyingRelationship
		{
			get
			{
				return getIsIdentifyingRelationshipData();
			}
			
		}
		/// <summary>
		/// Derived as the opposite of the stored identifying flag.
		/// </summary>
		override public bool NonIdentifyingRelationship
		{
			get
			{
				return !IdentifyingRelationship;
			}
			
		}

		private const string DEFAULT_NAME = "Implicit Relationship";
		private const char DEFAULT_NAME_DELIMETER = ':';
		/// <summary>
		/// Held as Table rather than ITable so that the table's removal and rename methods for
		/// implicit relationships can be called.
		/// </summary>
		private Table owningUniqueConstraintTable;
		private Table owningReferenceConstraintTable;
		/// <summary>
		/// Filled by the static constructor. C# runs that before the first instance is created, so
		/// the shape is ready when the instance constructor passes it to the base.
		/// </summary>
		private static IOrderedNamedDataCollectionShape implicitRelationshipShape;

		/// <summary>
		/// The unique side defaults to multiplicity one, written with INITIALIZE_VALUE like the
		/// other construction-time defaults.
		/// </summary>
		private void  InitBlock()
		{
			setIsUniqueConstraintRoleMultiplicityOneData(true, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		internal ImplicitRelationship(string implicitRelationshipName, IUniqueIdentity uniqueIdentity, Table owningUniqueConstraintTable, Table owningReferenceConstraintTable) 
			: base(implicitRelationshipName, uniqueIdentity, owningUniqueConstraintTable.getDataModel(), owningUniqueConstraintTable, owningReferenceConstraintTable, implicitRelationshipShape)
		{
			// init block
			InitBlock();

			this.owningUniqueConstraintTable = owningUniqueConstraintTable;
			this.owningReferenceConstraintTable = owningReferenceConstraintTable;
			// Both role names start empty.
			setUniqueConstraintRoleNameData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setReferenceConstraintRoleNameData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		private bool getIsIdentifyingRelationshipData()
		{
			return getBooleanData("isIdentifyingRelationship");
		}
		/// <summary>
		/// The update helpers write with UPDATE_STATE. The set helpers take the state from the
		/// caller, and the public setters below pass IGNORE_STATE.
		/// </summary>
		private void  updateIsIdentifyingRelationshipData(bool isIdentifyingRelationship)
		{
			setBooleanData("isIdentifyingRelationship", isIdentifyingRelationship, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void  setIsIdentifyingRelationshipData(bool isIdentifyingRelationship, sbyte updateState)
		{
			setBooleanData("isIdentifyingRelationship", isIdentifyingRelationship, updateState);
		}
		private bool getIsUniqueConstraintRoleMultiplicityOneData()
		{
			return getBooleanData("isUniqueConstraintRoleMultiplicityOne");
		}
		private void  updateIsUniqueConstraintRoleMultiplicityOneData(bool isUniqueConstraintRoleMultiplicityOne)
		{
			setBooleanData("isUniqueConstraintRoleMultiplicityOne", isUniqueConstraintRoleMultiplicityOne, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		private void  setIsUniqueConstraintRoleMultiplicityOneData(bool isUniqueConstraintRoleMultiplicityOne, sbyte updateState)
		{
			setBooleanData("isUniqueConstraintRoleMultiplicityOne", isUniqueConstraintRoleMultiplicityOne, updateState);
		}
		/// <summary>
		/// Removal is by current name in the unique-constraint table.
		/// </summary>
		override public void  removeFromOwner()
		{
			owningUniqueConstraintTable.removeImplicitRelationship(getName());
		}
		override public void  nameChange(string originalName, string newName)
		{
			owningUniqueConstraintTable.implicitRelationshipNameChange(originalName, newName);
		}
		override public bool canChangeNameTo(string newName)
		{
			return true;
		}
		override public ITable getUniqueConstraintOwningTable()
		{
			return owningUniqueConstraintTable;
		}
		override public ITable getReferenceConstraintOwningTable()
		{
			return owningReferenceConstraintTable;
		}
		/// <summary>
		/// No backing constraint exists, so both lookups return null. Callers must use the
		/// owning-table getters instead.
		/// </summary>
		override public IUniqueConstraint getUniqueConstraint()
		{
			return null;
		}
		override public IReferenceConstraint getReferenceConstraint()
		{
			return null;
		}
		override public void  setUniqueConstraintMultiplicityToOne()
		{
			updateIsUniqueConstraintRoleMultiplicityOneData(true);
		}
		override public void  setUniqueConstraintMultiplicityToZeroToOne()
		{
			updateIsUniqueConstraintRoleMultiplicityOneData(false);
		}
		/// <summary>
		/// Writes only when lowerBoundValueChangedWithUpperBound reports a change with the
		/// upper-bound flag false. The new lower bound is then stored and the upper bound is marked
		/// as absent.
		/// </summary>
		override public void  setReferenceConstraintRoleMultiplicityLowerBound(int multiplicityLowerBound)
		{
			if (lowerBoundValueChangedWithUpperBound(multiplicityLowerBound, false))
			{
				base.setReferenceConstraintRoleMultiplicityLowerBoundValueData(multiplicityLowerBound, IDataGraphVertex_Fields.IGNORE_STATE);
				base.setIsReferenceConstraintRoleMultiplicityUpperBoundData(false, IDataGraphVertex_Fields.IGNORE_STATE);
			}
		}
		/// <summary>
		/// Writes both bounds and sets the upper-bound flag when the stored upper bound differs by
		/// stateChanged, or when the lower-bound check with an upper bound reports a change.
		/// </summary>
		override public void  setReferenceConstraintRoleMultiplicity(int multiplicityLowerBound, int multiplicityUpperBound)
		{
			if (stateChanged(base.getReferenceConstraintRoleMultiplicityUpperBoundValueData(), multiplicityUpperBound) || lowerBoundValueChangedWithUpperBound(multiplicityLowerBound, true))
			{
				base.setReferenceConstraintRoleMultiplicityLowerBoundValueData(multiplicityLowerBound, IDataGraphVertex_Fields.IGNORE_STATE);
				base.setReferenceConstraintRoleMultiplicityUpperBoundValueData(multiplicityUpperBound, IDataGraphVertex_Fields.IGNORE_STATE);
				base.setIsReferenceConstraintRoleMultiplicityUpperBoundData(true, IDataGraphVertex_Fields.IGNORE_STATE);
			}
		}
		/// <summary>
		/// Reflexive relationships are never made identifying. The flag is written only when it
		/// would change, and wasInitiallyIdentifyingRelationship then mirrors the new value.
		/// </summary>
		override public void  setAsIdentifyingRelationship()
		{
			if (NonReflexive && stateChanged(IdentifyingRelationship, true))
			{
				setIsIdentifyingRelationshipData(true, IDataGraphVertex_Fields.IGNORE_STATE);
				wasInitiallyIdentifyingRelationship = IdentifyingRelationship;
			}
		}
		/// <summary>
		/// Unlike the identifying setter, this has no reflexive check.
		/// </summary>
		override public void  setAsNonIdentifyingRelationship()
		{
			if (stateChanged(IdentifyingRelationship, false))
			{
				setIsIdentifyingRelationshipData(false, IDataGraphVertex_Fields.IGNORE_STATE);
				wasInitiallyIdentifyingRelationship = IdentifyingRelationship;
			}
		}
		override public void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
				dataModelVisitor.visit((IRelationship) this);
		}
		override public bool isExplicitRelationship()
		{
			return false;
		}
		/// <summary>
		/// Asks the unique-constraint table for a generated name. On a namespace conflict the old
		/// name stays, so the returned name is whichever one is in effect.
		/// </summary>
		virtual public string rename()
		{
			try
			{
				setName(owningUniqueConstraintTable.createImplicitRelationshipName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}
		/// <summary>
		/// The name-length, short-name and SQL-name-map hooks all succeed with no checks and no map
		/// changes.
		/// </summary>
		override internal bool queryThisNameLengthValid(string name)
		{
			return true;
		}
		override internal bool canChangeShortennameTo(string shortname)
		{
			return true;
		}
		override internal bool removeSQLNameFromNameMap()
		{
			return true;
		}
		override internal bool addSQLNameToNameMap(string shortenName, string name)
		{
			return true;
		}
	    /// <summary>
	    /// Declares the two boolean fields by name. These strings must match the ones used by the
	    /// getters and setters above.
	    /// </summary>
	    static ImplicitRelationship()
		{
			implicitRelationshipShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(2);
			((IOrderedNamedDataCollectionShapeDesigner) implicitRelationshipShape).defineShape("isIdentifyingRelationship", 5);
			((IOrderedNamedDataCollectionShapeDesigner) implicitRelationshipShape).defineShape("isUniqueConstraintRoleMultiplicityOne", 5);
		}
	}
}
