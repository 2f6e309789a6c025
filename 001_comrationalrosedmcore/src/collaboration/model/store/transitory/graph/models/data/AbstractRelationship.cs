/*
 * Keeps a relationship's role names, reference-side multiplicity and referential integrity rules
 * as typed named slots in the vertex's ordered data collection. All instances share one slot shape
 * built in the static constructor; when a subclass brings a shape of its own, the two are
 * combined. The constructors seed the string slots through InitBlock with INITIALIZE_VALUE, and
 * the public setters write with UPDATE_STATE. The abstract members supply the ends, the
 * constraints and the identifying status. The derived flags (Reflexive,
 * NonIdentifyingRelationship, IsFromOtherSchema) are computed from those members, and
 * transferState copies everything onto another relationship through that relationship's public
 * setters.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

	/// <summary>
	/// Base of explicit and implicit relationships: keeps the role names, the reference constraint
	/// role multiplicity and the referential integrity rules as named data in the vertex. How the
	/// two ends, the identifying status and the unique constraint multiplicity are found is left
	/// to the subclasses.
	/// </summary>
	internal abstract class AbstractRelationship : AbstractDataModelElement, IRelationship
	{
		/// <summary>
		/// Slot names used as keys into the shape; each must match its defineShape call and every
		/// get or set call that names it, or the lookup lands on no slot.
		/// </summary>
		private const string UNIQUE_CONSTRAINT_ROLE_NAME = "uniqueConstraintRoleName";
		private const string REFERENCE_CONSTRAINT_ROLE_NAME = "referenceConstraintRoleName";
		private const string REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_LOWER_BOUND_VALUE = "referenceConstraintRoleMultiplicityLowerBoundValue";
		private const string REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_VALUE = "referenceConstraintRoleMultiplicityUpperBoundValue";
		private const string IS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND = "isReferenceConstraintRoleMultiplicityUpperBound";
		private const string HAS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_ENFORCEMENT = "hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement";
		private const string REFERENTIAL_INTEGRITY_DELETE_RULE_NAME = "referentialIntegrityDeleteRuleName";
		private const string REFERENTIAL_INTEGRITY_DELETE_RULE_TYPE = "referentialIntegrityDeleteRuleType";
		private const string REFERENTIAL_INTEGRITY_UPDATE_RULE_NAME = "referentialIntegrityUpdateRuleName";
		private const string REFERENTIAL_INTEGRITY_UPDATE_RULE_TYPE = "referentialIntegrityUpdateRuleType";
		private const string REFERENTIAL_INTEGRITY_ENFORCEMENT_METHOD = "referentialIntegrityEnforcementMethod";
		private const string REFERENTIAL_INTEGRITY_INSERT_RESTRICTION_NAME = "referentialIntegrityInsertRestrictionName";
		private const string HAS_REFERENTIAL_INTEGRITY_INSERT_RESTRICTION = "hasReferentialIntegrityInsertRestriction";
		private const string REFERENTIAL_INTEGRITY_MULTIPLICITY_NAME = "referentialIntegrityMultiplicityName";

		/// <summary>
		/// Static, so every instance shares it; it is built once in the static constructor before
		/// any instance exists.
		/// </summary>
		private static IOrderedNamedDataCollectionShape relationshipShape;

		/// <summary>
		/// Whether the relationship was identifying when it was built or last set; the subclasses
		/// keep it.
		/// </summary>
		internal bool wasInitiallyIdentifyingRelationship;
		/// <summary>
		/// Only read by the IsFromOtherSchema getter, where it is OR'd with a schema comparison.
		/// </summary>
		private bool isFromOtherSchema;

		static AbstractRelationship()
		{
			// The capacity of 14 equals the number of defineShape calls that follow.
			relationshipShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(14);
			IOrderedNamedDataCollectionShapeDesigner relationshipShapeDesigner = relationshipShape;
			// Each slot is given a type here, and reads must use the matching accessor: the
			// rule-type and enforcement slots are bytes, read with getByteData; the bounds are
			// integers; the flags are booleans.
			relationshipShapeDesigner.defineShape(UNIQUE_CONSTRAINT_ROLE_NAME, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENCE_CONSTRAINT_ROLE_NAME, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_LOWER_BOUND_VALUE, IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_VALUE, IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
			relationshipShapeDesigner.defineShape(IS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND, IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE);
			relationshipShapeDesigner.defineShape(HAS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_ENFORCEMENT, IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_DELETE_RULE_NAME, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_DELETE_RULE_TYPE, IOrderedDataCollection_Fields.BYTE_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_UPDATE_RULE_NAME, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_UPDATE_RULE_TYPE, IOrderedDataCollection_Fields.BYTE_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_ENFORCEMENT_METHOD, IOrderedDataCollection_Fields.BYTE_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_INSERT_RESTRICTION_NAME, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
			relationshipShapeDesigner.defineShape(HAS_REFERENTIAL_INTEGRITY_INSERT_RESTRICTION, IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE);
			relationshipShapeDesigner.defineShape(REFERENTIAL_INTEGRITY_MULTIPLICITY_NAME, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
		}

		/// <summary>
		/// Uses the relationship shape alone, so no subclass slots exist on this path.
		/// </summary>
		internal AbstractRelationship(string relationshipName, DataModel owningDataModel, DataGraphVertex owningDataGraphVertexA, DataGraphVertex owningDataGraphVertexB)
			: base(relationshipName, owningDataModel, owningDataGraphVertexA, owningDataGraphVertexB, relationshipShape)
		{
			// Runs after the base constructor has received the shape, so the named slots exist
			// when they are written; only the six string slots are seeded.
			InitBlock();
		}

		/// <summary>
		/// The subclass shape is combined with the relationship shape, so its slot names must
		/// differ from the ones above.
		/// </summary>
		internal AbstractRelationship(string relationshipName, IUniqueIdentity uniqueIdentity, DataModel owningDataModel, DataGraphVertex owningDataGraphVertexA, DataGraphVertex owningDataGraphVertexB, IOrderedNamedDataCollectionShape subShape)
			: base(relationshipName, uniqueIdentity, owningDataModel, owningDataGraphVertexA, owningDataGraphVertexB, relationshipShape.getCombinedShape(subShape))
		{
			// Same seeding as the other constructor, applied to the combined shape.
			InitBlock();
		}

		/// <summary>
		/// The string slots start empty, written as initial values so they do not count as
		/// changes.
		/// </summary>
		private void  InitBlock()
		{
			// The role names go through the internal setters so that they can carry
			// INITIALIZE_VALUE instead of UPDATE_STATE.
			setUniqueConstraintRoleNameData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setReferenceConstraintRoleNameData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setStringData(REFERENTIAL_INTEGRITY_DELETE_RULE_NAME, "", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setStringData(REFERENTIAL_INTEGRITY_UPDATE_RULE_NAME, "", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setStringData(REFERENTIAL_INTEGRITY_INSERT_RESTRICTION_NAME, "", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setStringData(REFERENTIAL_INTEGRITY_MULTIPLICITY_NAME, "", IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		/// <summary>
		/// The subclasses decide these ends, constraints, multiplicities and the identifying
		/// status; the derived flags and transferState below rely on them.
		/// </summary>
		public abstract ITable getUniqueConstraintOwningTable();
		public abstract ITable getReferenceConstraintOwningTable();
		public abstract IUniqueConstraint getUniqueConstraint();
		public abstract IReferenceConstraint getReferenceConstraint();
		public abstract bool UniqueConstraintRoleMultiplicityOne { get; }
		public abstract bool UniqueConstraintRoleMultiplicityZeroToOne { get; }
		public abstract void  setUniqueConstraintMultiplicityToOne();
		public abstract void  setUniqueConstraintMultiplicityToZeroToOne();
		public abstract void  setReferenceConstraintRoleMultiplicityLowerBound(int multiplicityLowerBound);
		public abstract void  setReferenceConstraintRoleMultiplicity(int multiplicityLowerBound, int multiplicityUpperBound);
		public abstract bool IdentifyingRelationship { get; }
		public abstract void  setAsIdentifyingRelationship();
		public abstract void  setAsNonIdentifyingRelationship();
		public abstract bool isExplicitRelationship();
		public abstract void  removeFromOwner();

		/// <summary>
		/// Negation of IdentifyingRelationship, so a subclass's answer there also decides this one.
		/// </summary>
		public virtual bool NonIdentifyingRelationship
		{
			get
			{
				return !IdentifyingRelationship;
			}
		}

		/// <summary>
		/// Negation of isExplicitRelationship, so the two can never both be true.
		/// </summary>
		public virtual bool ImplicitRelationship
		{
			get
			{
				return !isExplicitRelationship();
			}
		}

		/// <summary>
		/// A relationship is reflexive when both ends are the same table.
		/// </summary>
		public virtual bool Reflexive
		{
			get
			{
				// Compares the two owning tables by reference; a relationship from a table to
				// itself answers true.
				return getUniqueConstraintOwningTable() == getReferenceConstraintOwningTable();
			}
		}

		public virtual bool NonReflexive
		{
			get
			{
				return !Reflexive;
			}
		}

		/// <summary>
		/// True when the two ends lie in different schemas, or when it has been set so.
		/// </summary>
		public virtual bool IsFromOtherSchema
		{
			get
			{
				// Short-circuit OR: when the flag is set, the tables are not consulted. Setting it
				// false cannot hide a real difference; with the two ends in schemas S1 and S2, the
				// getter still answers true.
				return isFromOtherSchema || getUniqueConstraintOwningTable().getOwningSchema() != getReferenceConstraintOwningTable().getOwningSchema();
			}
			set
			{
				isFromOtherSchema = value;
			}
		}

		public virtual string ReferentialIntegrityDeleteRuleName
		{
			get
			{
				return getStringData(REFERENTIAL_INTEGRITY_DELETE_RULE_NAME);
			}
			set
			{
				// UPDATE_STATE records the write as a change, unlike the INITIALIZE_VALUE used in
				// InitBlock.
				setStringData(REFERENTIAL_INTEGRITY_DELETE_RULE_NAME, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual sbyte ReferentialIntegrityDeleteRuleType
		{
			get
			{
				// Reads the byte-typed slot defined in the static constructor.
				return getByteData(REFERENTIAL_INTEGRITY_DELETE_RULE_TYPE);
			}
			set
			{
				setByteData(REFERENTIAL_INTEGRITY_DELETE_RULE_TYPE, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual sbyte ReferentialIntegrityEnforcementMethod
		{
			get
			{
				return getByteData(REFERENTIAL_INTEGRITY_ENFORCEMENT_METHOD);
			}
			set
			{
				setByteData(REFERENTIAL_INTEGRITY_ENFORCEMENT_METHOD, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual string ReferentialIntegrityInsertRestrictionName
		{
			get
			{
				return getStringData(REFERENTIAL_INTEGRITY_INSERT_RESTRICTION_NAME);
			}
			set
			{
				setStringData(REFERENTIAL_INTEGRITY_INSERT_RESTRICTION_NAME, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual string ReferentialIntegrityMultiplicityName
		{
			get
			{
				return getStringData(REFERENTIAL_INTEGRITY_MULTIPLICITY_NAME);
			}
			set
			{
				setStringData(REFERENTIAL_INTEGRITY_MULTIPLICITY_NAME, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual string ReferentialIntegrityUpdateRuleName
		{
			get
			{
				return getStringData(REFERENTIAL_INTEGRITY_UPDATE_RULE_NAME);
			}
			set
			{
				setStringData(REFERENTIAL_INTEGRITY_UPDATE_RULE_NAME, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual sbyte ReferentialIntegrityUpdateRuleType
		{
			get
			{
				return getByteData(REFERENTIAL_INTEGRITY_UPDATE_RULE_TYPE);
			}
			set
			{
				setByteData(REFERENTIAL_INTEGRITY_UPDATE_RULE_TYPE, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		/// <summary>
		/// Write-only; the value is read back through
		/// hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement.
		/// </summary>
		public virtual bool ReferenceConstraintRoleMultiplicityUpperBoundEnforcement
		{
			set
			{
				setBooleanData(HAS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_ENFORCEMENT, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		/// <summary>
		/// Write-only; read back through hasReferentialIntegrityInsertRestriction.
		/// </summary>
		public virtual bool ReferentialIntegrityInsertRestriction
		{
			set
			{
				setBooleanData(HAS_REFERENTIAL_INTEGRITY_INSERT_RESTRICTION, value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}

		public virtual bool hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement()
		{
			return getBooleanData(HAS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_ENFORCEMENT);
		}

		public virtual bool hasReferentialIntegrityInsertRestriction()
		{
			return getBooleanData(HAS_REFERENTIAL_INTEGRITY_INSERT_RESTRICTION);
		}

		/// <summary>
		/// The four set-with and set-without methods go through the properties, so each of them
		/// writes with UPDATE_STATE.
		/// </summary>
		public virtual void  setWithReferenceConstraintRoleMultiplicityUpperBoundEnforcement()
		{
			ReferenceConstraintRoleMultiplicityUpperBoundEnforcement = true;
		}

		public virtual void  setWithoutReferenceConstraintRoleMultiplicityUpperBoundEnforcement()
		{
			ReferenceConstraintRoleMultiplicityUpperBoundEnforcement = false;
		}

		public virtual void  setWithReferentialIntegrityInsertRestriction()
		{
			ReferentialIntegrityInsertRestriction = true;
		}

		public virtual void  setWithoutReferentialIntegrityInsertRestriction()
		{
			ReferentialIntegrityInsertRestriction = false;
		}

		public virtual string getUniqueConstraintRoleName()
		{
			return getStringData(UNIQUE_CONSTRAINT_ROLE_NAME);
		}

		public virtual void  setUniqueConstraintRoleName(string uniqueConstraintRoleName)
		{
			setUniqueConstraintRoleNameData(uniqueConstraintRoleName, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		public virtual string getReferenceConstraintRoleName()
		{
			return getStringData(REFERENCE_CONSTRAINT_ROLE_NAME);
		}

		public virtual void  setReferenceConstraintRoleName(string referenceConstraintRoleName)
		{
			setReferenceConstraintRoleNameData(referenceConstraintRoleName, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		/// <summary>
		/// The public getters delegate to the internal Data accessors, which read the raw slots.
		/// </summary>
		public virtual int getReferenceConstraintRoleMultiplicityLowerBound()
		{
			return getReferenceConstraintRoleMultiplicityLowerBoundValueData();
		}

		public virtual int getReferenceConstraintRoleMultiplicityUpperBound()
		{
			return getReferenceConstraintRoleMultiplicityUpperBoundValueData();
		}

		/// <summary>
		/// Tells whether an upper bound is in force; transferState uses it to decide whether to
		/// copy the stored upper value.
		/// </summary>
		public virtual bool isReferenceConstraintRoleMultiplicityUpperBound()
		{
			return getIsReferenceConstraintRoleMultiplicityUpperBoundData();
		}

		/// <summary>
		/// Hands this relationship's comment, role names, referential integrity rules, multiplicities
		/// and identifying status to the other relationship through its own setters, so that one
		/// applies its own rules (an explicit relationship changes its key columns).
		/// </summary>
		public virtual void  transferState(IRelationship relationship)
		{
			// The order is fixed: comment, role names, integrity rules and flags first, then the
			// reference multiplicity, then the unique multiplicity, and the identifying status
			// last.
			relationship.setComment(getComment());
			relationship.setUniqueConstraintRoleName(getUniqueConstraintRoleName());
			relationship.setReferenceConstraintRoleName(getReferenceConstraintRoleName());
			relationship.ReferentialIntegrityDeleteRuleName = ReferentialIntegrityDeleteRuleName;
			relationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityDeleteRuleType;
			relationship.ReferentialIntegrityUpdateRuleName = ReferentialIntegrityUpdateRuleName;
			relationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityUpdateRuleType;
			relationship.ReferentialIntegrityEnforcementMethod = ReferentialIntegrityEnforcementMethod;
			relationship.ReferentialIntegrityInsertRestrictionName = ReferentialIntegrityInsertRestrictionName;
			relationship.ReferentialIntegrityMultiplicityName = ReferentialIntegrityMultiplicityName;
			relationship.ReferentialIntegrityInsertRestriction = hasReferentialIntegrityInsertRestriction();
			relationship.ReferenceConstraintRoleMultiplicityUpperBoundEnforcement = hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement();
			// With the flag set, both bounds are sent; for example, lower 1 and upper 5 become
			// setReferenceConstraintRoleMultiplicity(1, 5). With the flag unset, only
			// setReferenceConstraintRoleMultiplicityLowerBound(1) is called, and the stored upper
			// value is not copied.
			if (isReferenceConstraintRoleMultiplicityUpperBound())
				relationship.setReferenceConstraintRoleMultiplicity(getReferenceConstraintRoleMultiplicityLowerBound(), getReferenceConstraintRoleMultiplicityUpperBound());
			else
				relationship.setReferenceConstraintRoleMultiplicityLowerBound(getReferenceConstraintRoleMultiplicityLowerBound());
			// The unique side is copied as one of two choices only: anything that is not One
			// becomes ZeroToOne on the target.
			if (UniqueConstraintRoleMultiplicityOne)
				relationship.setUniqueConstraintMultiplicityToOne();
			else
				relationship.setUniqueConstraintMultiplicityToZeroToOne();
			// Goes through the target's own setters, so a target that changes key columns on
			// identifying status does so here, after its multiplicities are set.
			if (IdentifyingRelationship)
				relationship.setAsIdentifyingRelationship();
			else
				relationship.setAsNonIdentifyingRelationship();
		}

		/// <summary>
		/// True when the lower bound or the upper-bound flag differs from the stored one; a
		/// difference marks the relationship modified.
		/// </summary>
		internal virtual bool lowerBoundValueChangedWithUpperBound(int multiplicityLowerBound, bool isUpperBound)
		{
			// Both comparisons are made before the OR, so the second is never skipped. For
			// example, with a stored lower bound of 0 and an unset flag, a call with (0, true)
			// gives false, then true, and so returns true.
			bool lowerBoundChanged = stateChanged(getReferenceConstraintRoleMultiplicityLowerBoundValueData(), multiplicityLowerBound);
			bool upperBoundChanged = stateChanged(getIsReferenceConstraintRoleMultiplicityUpperBoundData(), isUpperBound);
			return lowerBoundChanged || upperBoundChanged;
		}

		/// <summary>
		/// The internal setters take the update state from the caller: InitBlock passes
		/// INITIALIZE_VALUE, and the public setters pass UPDATE_STATE.
		/// </summary>
		internal virtual void  setUniqueConstraintRoleNameData(string uniqueConstraintRoleName, sbyte updateState)
		{
			setStringData(UNIQUE_CONSTRAINT_ROLE_NAME, uniqueConstraintRoleName, updateState);
		}

		internal virtual void  setReferenceConstraintRoleNameData(string referenceConstraintRoleName, sbyte updateState)
		{
			setStringData(REFERENCE_CONSTRAINT_ROLE_NAME, referenceConstraintRoleName, updateState);
		}

		internal virtual int getReferenceConstraintRoleMultiplicityLowerBoundValueData()
		{
			return getIntegerData(REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_LOWER_BOUND_VALUE);
		}

		/// <summary>
		/// Has no public counterpart in this class; the subclasses' multiplicity setters can write
		/// the raw bounds through these.
		/// </summary>
		internal virtual void  setReferenceConstraintRoleMultiplicityLowerBoundValueData(int multiplicityLowerBound, sbyte updateState)
		{
			setIntegerData(REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_LOWER_BOUND_VALUE, multiplicityLowerBound, updateState);
		}

		internal virtual int getReferenceConstraintRoleMultiplicityUpperBoundValueData()
		{
			return getIntegerData(REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_VALUE);
		}

		/// <summary>
		/// Stores the upper value only; whether that bound is in force is kept apart in the boolean
		/// slot.
		/// </summary>
		internal virtual void  setReferenceConstraintRoleMultiplicityUpperBoundValueData(int multiplicityUpperBound, sbyte updateState)
		{
			setIntegerData(REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND_VALUE, multiplicityUpperBound, updateState);
		}

		internal virtual bool getIsReferenceConstraintRoleMultiplicityUpperBoundData()
		{
			return getBooleanData(IS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND);
		}

		/// <summary>
		/// This flag decides, in transferState, which multiplicity setter is called on the target.
		/// </summary>
		internal virtual void  setIsReferenceConstraintRoleMultiplicityUpperBoundData(bool isUpperBound, sbyte updateState)
		{
			setBooleanData(IS_REFERENCE_CONSTRAINT_ROLE_MULTIPLICITY_UPPER_BOUND, isUpperBound, updateState);
		}

		/// <summary>
		/// Visits this element alone; no owned element is passed to the visitor here.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit(this);
		}
	}
}
