namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Relationship between a unique constraint and a reference constraint, carrying referential
	/// integrity rules and role multiplicities. Paired flags such as Reflexive and NonReflexive, or
	/// identifying and non-identifying, are each other's opposites.
	/// </summary>
	public interface IRelationship : IAbstractDataModelElement
	{
		//
		// Query to get the immutable referential integrity delete rule name.
		//
		string ReferentialIntegrityDeleteRuleName
		{ get; set; }

		//
		// Query to get the immutable referential integrity delete rule type.
		//
		sbyte ReferentialIntegrityDeleteRuleType
		{ get; set; }

		//
		// Query to get the immutable referential integrity enforcement method.
		//
		sbyte ReferentialIntegrityEnforcementMethod
		{ get; set; }
		
		
		//
		// Create reference to immutable referentialIntegrityInsertRestriction property.
		//
		string ReferentialIntegrityInsertRestrictionName
		{ get; set; }

		//
		// Create reference to immutable referentialIntegrityMultiplicityName property.
		//
		string ReferentialIntegrityMultiplicityName
		{ get; set; }

		//
		// Create reference to immutable referentialIntegrityUpdateRule property.
		//
		string ReferentialIntegrityUpdateRuleName
		{ get; set; }
		
		//
		// Create reference to immutable referentialIntegrityUpdateRuleType property.
		//
		sbyte ReferentialIntegrityUpdateRuleType
		{ get; set; }


		//
		// Query to determine whether this relationship is an identifying or non-identifying relationship.
		// True if the relationship is an identifying relationship and false if the relationship is
		// is an non-identifying relationship.
		//
		bool IdentifyingRelationship
		{ get; }

		//
		// Test to query whether this relationship is an implicit relationship.  If the relationship is
		// an implicit relationship, then this method returns <code>true</code>.  Otherwise, the method
		// returns false.
		//
		bool ImplicitRelationship
		{ get; }

		//
		// Test to query whether this relationship is an nonidentifying relationship.  If the relationship is
		// an nonidentifying relationship, then this method returns <code>true</code>.  Otherwise, the method
		// returns false.
		//
		bool NonIdentifyingRelationship
		{ get; }

		//
		// Test to query whether this relationship is an reflexive relationship.  If the relationship is
		// an reflexive relationship, then this method returns <code>true</code>.  Otherwise, the method
		// returns false.
		//
		bool Reflexive
		{ get; }

		//
		// Test to query whether this relationship is a non-reflexive relationship.  If the relationship
		// is a non-reflexive relationship, then this method returns <code>true</code>.  Otherwise, the method
		// returns false.
		//
		bool NonReflexive
		{ get; }

		//
		// Create reference to the unique constraint role multiplicity property.
		//
		bool UniqueConstraintRoleMultiplicityOne
		{ get; }

		//
		// Create reference to the unique constraint role multiplicity property.
		//
		bool UniqueConstraintRoleMultiplicityZeroToOne
		{ get; }


		//
		// Create reference to immutable referentialIntergrityReferenceConstraintRoleMultiplicityUpperBoundEnforcement and
		// setting property.
		//
		bool ReferenceConstraintRoleMultiplicityUpperBoundEnforcement
		{ set; }

		//
		// Create reference to immutable referentialIntergrityInsertRestriction and setting property.
		//
		bool ReferentialIntegrityInsertRestriction
		{ set; }


		//
		// Query to return the reference constraint that is associated with a relationship to obtain the foreign
		// key columns that are associated with the relationship.
		//
		IReferenceConstraint getReferenceConstraint();


		//
		// Query to return the referenced constraint table that is associated with a relationship to obtain the referenced
		// constraint properties.
		//
		ITable getReferenceConstraintOwningTable();


		//
		// Query to get the reference constraint role multiplicity lower boundary.
		//
		int getReferenceConstraintRoleMultiplicityLowerBound();


		//
		// Query to get the reference constraint role multiplicity upper boundary.
		//
		int getReferenceConstraintRoleMultiplicityUpperBound();


		//
		// Query to get the reference constraint role name.
		//
		string getReferenceConstraintRoleName();


		//
		// Query to return the unique defined constraint that is associated with a relationship to obtain the defined
		// constraint primary/unique key columns that are associated with the relationship.
		//
		IUniqueConstraint getUniqueConstraint();


		//
		// Query to return the unique constraint table that is associated with a relationship to obtain the unique
		// constraint properties.
		//
		ITable getUniqueConstraintOwningTable();


		//
		// Query to get the unique constraint role name.
		//
		string getUniqueConstraintRoleName();


		//
		// Test to query whether this relationship enforces the reference constraint role multiplicity upper
		// bound.
		//
		bool hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement();


		//
		// Query to get the restrict property.  The method returns true to indicate
		// that this relationship specifies an update rule restriction.  Otherwise, the method returns false.
		//
		bool hasReferentialIntegrityInsertRestriction();


		//
		// Test to query whether this relationship is using an explicit relationship.  If the relationship is
		// an explicit relationship, then this method returns <code>true</code>.  Otherwise, the method returns
		// false.
		//
		bool isExplicitRelationship();


		//
		// Test to query whether the reference constraint role multiplicity has an upper bound.
		//
		bool isReferenceConstraintRoleMultiplicityUpperBound();


		//
		// Query to remove this relationship from its owner.
		//
		void removeFromOwner();


		//
		// Set this relationship as an identifying relationship.
		//
		void setAsIdentifyingRelationship();


		//
		// Set this relationship as a non-identifying relationship.
		//
		void setAsNonIdentifyingRelationship();


		//
        // Set the reference constraint role multiplicity lower boundary to the integer value argument specified.
        //
		void setReferenceConstraintRoleMultiplicityLowerBound(int multiplicityLowerBound);


		//
		// Set the reference constraint role multiplicity to the integer value arguments specified for
		// the lower and upper bounds.
		//
		void setReferenceConstraintRoleMultiplicity(int multiplicityLowerBound, int multiplicityUpperBound);


		//
		// Set the unique constraint multiplicity to be constrained at one-to-one.
		//
		void setUniqueConstraintMultiplicityToOne();


		//
		// Set the unique constraint multiplicity to be constrained at zero-to-one.
		//
		void setUniqueConstraintMultiplicityToZeroToOne();


		//
		// Set the unique constraint role name.
		//
		void setUniqueConstraintRoleName( string uniqueConstraintRoleName );


		//
		// Set the reference constraint role name.
		//
		void setReferenceConstraintRoleName( string referenceConstraintRoleName );


		//
		// Query to set the reference constraint to state machine to set this relationship with
		// insert restriction rule in the referential integrity relationship.
		//
		void setWithReferentialIntegrityInsertRestriction();


		//
		// Query to set the reference role multiplicity upper bound enforcement on for this relationship.
		//
		void setWithReferenceConstraintRoleMultiplicityUpperBoundEnforcement();


		//
		// Query to set the reference role multiplicity upper bound enforcement off for this relationship.
		//
		void setWithoutReferenceConstraintRoleMultiplicityUpperBoundEnforcement();


		//
		// Query to set the without restrict property on for this relationship.
		//
		void setWithoutReferentialIntegrityInsertRestriction();


		//
		// Query to transfer and set the same referential state from this relationship to the target relationship
		// to setup and transmit from source to target.
		//
		void transferState( IRelationship relationship );


		/// <summary>
		/// Flag marking a relationship whose other end lies in a different schema.
		/// </summary>
		bool IsFromOtherSchema
		{ get; set; }
	}
}
