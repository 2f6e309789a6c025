/*
 * Exposes a transitory data-model relationship through the relationship-interaction interface,
 * translating between the interface's integer codes and the model's own enumerations. Every member
 * reaches the model element through the private Relationship property, which recasts the inherited
 * abstractDataModelElement on each call; so when the ParentConstraint setter replaces that field,
 * all later calls act on the new relationship. Members that return related tables, constraints or
 * rule lists wrap them in a new adapter or iterator on every call, built with the same advisor and
 * user-interaction connection. Cardinality is turned between text such as "0..n" and lower/upper
 * bound pairs.
 */
using System;
using System.Collections;
using System.Text;

using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class RelationshipInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction
	{
		/// <summary>
		/// The model has no boolean setter here, so the flag is applied by calling one of two
		/// marking methods.
		/// </summary>
		virtual public bool Identifying
		{
			get
			{
				return Relationship.IdentifyingRelationship;
			}
			
			set
			{
				if (value)
					Relationship.setAsIdentifyingRelationship();
				else
					Relationship.setAsNonIdentifyingRelationship();
			}
			
		}
		/// <summary>
		/// The getter maps THROUGH_DRI to RI_METHOD_EXTERNAL and THROUGH_TRIGGER to
		/// RI_METHOD_TRIGGER; any other stored method returns 0. The setter maps the same pairs
		/// back, and any other input stores 0, so an unknown code still overwrites the current
		/// method.
		/// </summary>
		virtual public int RIMethod
		{
			get
			{
				sbyte riMethod = (sbyte) Relationship.ReferentialIntegrityEnforcementMethod;
				int answer = 0;
				switch (riMethod)
				{
					
					case ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_DRI: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_METHOD_EXTERNAL;
						break;
					
					case ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_TRIGGER: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_METHOD_TRIGGER;
						break;
					}

				return answer;
			}
			
			set
			{
				int value_Renamed = value;
				
				int rimethod = 0;
				switch (value_Renamed)
				{
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_METHOD_EXTERNAL: 
						rimethod = ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_DRI;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_METHOD_TRIGGER: 
						rimethod = ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_TRIGGER;
						break;
					}
				
				Relationship.ReferentialIntegrityEnforcementMethod = (sbyte) rimethod;
			}
			
		}
		/// <summary>
		/// The five rule types map one to one in both directions. Reading an unrecognised stored
		/// rule gives -1; writing an unrecognised code stores unchecked((sbyte)0xff), which is -1
		/// as a signed byte, so the old rule is replaced rather than kept.
		/// </summary>
		virtual public int ParentUpdateRule
		{
			get
			{
				sbyte updateRule = Relationship.ReferentialIntegrityUpdateRuleType;
				int answer = - 1;
				switch (updateRule)
				{
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_NO_ACTION;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_CASCADE;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_DEFAULT;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_NULL;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_RESTRICT;
						break;
					}
				
				return answer;
			}
			
			set
			{
				int value_Renamed = value;
				
				sbyte updateRule = unchecked((sbyte) 0xffL);
				switch (value_Renamed)
				{
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_NO_ACTION: 
						updateRule = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_CASCADE: 
						updateRule = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_DEFAULT: 
						updateRule = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_NULL: 
						updateRule = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_RESTRICT: 
						updateRule = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
						break;
					}
				
				Relationship.ReferentialIntegrityUpdateRuleType = updateRule;
			}
			
		}
		/// <summary>
		/// Same mapping and same -1 handling as ParentUpdateRule, applied to the delete rule
		/// instead of the update rule.
		/// </summary>
		virtual public int ParentDeleteRule
		{
			get
			{
				sbyte deleteRule = Relationship.ReferentialIntegrityDeleteRuleType;
				int answer = - 1;
				switch (deleteRule)
				{
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_NO_ACTION;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_CASCADE;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_DEFAULT;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_NULL;
						break;
					
					case ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT: 
						answer = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_RESTRICT;
						break;
					}
				
				return answer;
			}
			
			set
			{
				int value_Renamed = value;
				
				sbyte deleteRule = unchecked((sbyte) 0xffL);
				switch (value_Renamed)
				{
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_NO_ACTION: 
						deleteRule = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_CASCADE: 
						deleteRule = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_DEFAULT: 
						deleteRule = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_SET_NULL: 
						deleteRule = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction_Fields.RI_RESTRICT: 
						deleteRule = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
						break;
					}
				
				Relationship.ReferentialIntegrityDeleteRuleType = deleteRule;
			}
			
		}
		virtual public bool EnforceChildMultiplicityWithTrigger
		{
			get
			{
				return Relationship.hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement();
			}
			
			set
			{
				Relationship.ReferenceConstraintRoleMultiplicityUpperBoundEnforcement = value;
			}
			
		}
		virtual public bool ChildInsertRestrict
		{
			get
			{
				return Relationship.hasReferentialIntegrityInsertRestriction();
			}
			
			set
			{
				Relationship.ReferentialIntegrityInsertRestriction = value;
			}
			
		}
		/// <summary>
		/// Each read wraps the unique constraint in a new key-constraint adapter, so two reads give
		/// distinct objects for the same constraint.
		/// </summary>
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction ParentConstraint
		{
			get
			{
				IUniqueConstraint uniqueConstraint = Relationship.getUniqueConstraint();
				com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction keyConstraintInteraction = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction) new KeyConstraintInteractionTransitoryAdapter(uniqueConstraint, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return keyConstraintInteraction;
			}
			
			// The new constraint is looked up by value.Name in the table that owns the current
			// unique constraint, so only constraints of the same parent table can be chosen. When
			// the names match nothing changes. Otherwise the relationship is removed from its
			// owner, its associated implicit relationship (read through a cast to
			// IExplicitRelationship) is promoted against the new constraint, and the adapter is
			// repointed at the promoted relationship.
			set
			{
				IUniqueConstraint newUniqueConstraint = (IUniqueConstraint) Relationship.getUniqueConstraint().OwningTable.getUniqueConstraint(value.Name);
				
				if (Relationship.getUniqueConstraint().getName() != newUniqueConstraint.getName())
				{
					Relationship.removeFromOwner();
					IImplicitRelationship implicitRelationship = ((IExplicitRelationship) Relationship).AssociatedImplicitRelationship;
					IExplicitRelationship newRelationship = Relationship.getOwningDataModel().promoteRelationship(implicitRelationship, newUniqueConstraint);
					abstractDataModelElement = newRelationship;
				}
			}
			
		}
		/// <summary>
		/// Read-only counterpart of ParentConstraint for the child side; each read builds a new
		/// adapter over the reference constraint.
		/// </summary>
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction ForeignConstraint
		{
			get
			{
				IReferenceConstraint referenceConstraint = Relationship.getReferenceConstraint();
				com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction keyConstraintInteraction = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction) new KeyConstraintInteractionTransitoryAdapter(referenceConstraint, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return keyConstraintInteraction;
			}
			
		}
		/// <summary>
		/// Lists the unique constraints of the parent table, the one that owns the relationship's
		/// unique constraint.
		/// </summary>
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IKeyConstraintIterator UniqueConstraints
		{
			get
			{
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.UniqueConstraintIterator(Relationship.getUniqueConstraintOwningTable(), abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		virtual public System.String ParentRole
		{
			get
			{
				return Relationship.getUniqueConstraintRoleName();
			}
			
			set
			{
				Relationship.setUniqueConstraintRoleName(value);
			}
			
		}
		virtual public System.String ChildRole
		{
			get
			{
				return Relationship.getReferenceConstraintRoleName();
			}
			
			set
			{
				Relationship.setReferenceConstraintRoleName(value);
			}
			
		}
		/// <summary>
		/// Both spellings mark an open upper bound; the getter only ever writes the lowercase one,
		/// while the setter accepts either.
		/// </summary>
		private System.String UNSPECIFIED_BOUND_STRING_1 = "n";
		private System.String UNSPECIFIED_BOUND_STRING_2 = "N";
		virtual public System.String ChildCardinality
		{
			// Builds "lower", "lower..upper" or "lower..n". For bounds 1 and 1 it returns "1"; for
			// 0 and 5 it returns "0..5"; with no upper bound set and lower 1 it returns "1..n".
			get
			{
				int lowerBound = Relationship.getReferenceConstraintRoleMultiplicityLowerBound();
				System.Text.StringBuilder answer = new System.Text.StringBuilder(lowerBound.ToString());
				
				if (Relationship.isReferenceConstraintRoleMultiplicityUpperBound())
				{
					int upperBound = Relationship.getReferenceConstraintRoleMultiplicityUpperBound();
					if (upperBound != lowerBound)
					{
						answer.Append("..");
						answer.Append(upperBound.ToString());
					}
				}
				else
				{
					answer.Append("..");
					answer.Append(UNSPECIFIED_BOUND_STRING_1);
				}
				
				return answer.ToString();
			}
			
			// "2..5" sets bounds 2 and 5, "0..N" sets only the lower bound 0, and "3" sets both
			// bounds to 3. Text with ".." at position 0, such as "..5", is not treated as a range
			// and fails parsing. All parsing happens before any model call, so malformed text
			// leaves the multiplicity unchanged; every exception, including any thrown by the
			// model, is swallowed without notice.
			set
			{
				try
				{
					int indexOfRange = value.IndexOf("..");
					
					if (indexOfRange > 0)
					{
						int lowerBound = Int32.Parse(value.Substring(0, indexOfRange));
						System.String upperBoundValue = value.Substring(indexOfRange + 2);
						
						if (upperBoundValue.Equals(UNSPECIFIED_BOUND_STRING_1) || upperBoundValue.Equals(UNSPECIFIED_BOUND_STRING_2))
						{
							Relationship.setReferenceConstraintRoleMultiplicityLowerBound(lowerBound);
						}
						else
						{
							int upperBound = Int32.Parse(upperBoundValue);
							Relationship.setReferenceConstraintRoleMultiplicity(lowerBound, upperBound);
						}
					}
					else
					{
						int cardinality = Int32.Parse(value);
						Relationship.setReferenceConstraintRoleMultiplicity(cardinality, cardinality);
					}
				}
				catch (System.Exception)
				{
				}
			}
			
		}
		virtual public int ParentCardinality
		{
			// 2 means exactly one and 1 means zero-to-one; anything else reads as 0. The
			// exactly-one flag is checked first, so it wins if both report true.
			get
			{
				int answer = 0;
				if (Relationship.UniqueConstraintRoleMultiplicityOne == true)
					answer = 2;
				else if (Relationship.UniqueConstraintRoleMultiplicityZeroToOne == true)
					answer = 1;
				return answer;
			}
			
			// Only 2 and 1 change the model; 0 or any other value is ignored and the current
			// multiplicity stays.
			set
			{
				switch (value)
				{
					
					case 2: 
						Relationship.setUniqueConstraintMultiplicityToOne();
						break;
					
					case 1: 
						Relationship.setUniqueConstraintMultiplicityToZeroToOne();
						break;
					}
			}
			
		}
		/// <summary>
		/// Single access point to the wrapped model element; it throws InvalidCastException if the
		/// field holds something that is not an IRelationship.
		/// </summary>
		private IRelationship Relationship
		{
			get
			{
				return (IRelationship) abstractDataModelElement;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRIRuleIterator DRIParentDeleteRules
		{
			// The rules come from the database definition reached through the child table, its
			// schema and its database, so they list what that database allows, not the
			// relationship's current rule. Each sbyte is boxed into the list, whose capacity of 10
			// is only a starting size.
			get
			{
				ArrayList riRules = new ArrayList(10);
				sbyte[] riRulesArray = Relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.getDatabaseDefinition().enumerateParentDeleteDRIRules();
				
				for (int i = 0; i < riRulesArray.Length; i++)
				{
					riRules.Add(riRulesArray[i]);
				}
				
				IEnumerator rulesEnum = riRules.GetEnumerator();
				com.rational.rose.dm.core.feature.invocation.construction.iterators.RIRuleIterator riRuleIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.RIRuleIterator(rulesEnum);
				
				return (com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRIRuleIterator) riRuleIterator;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRIRuleIterator DRIParentUpdateRules
		{
			// Same walk as DRIParentDeleteRules, asking the database definition for the allowed
			// parent update rules.
			get
			{
				ArrayList riRules = new ArrayList(10);
				sbyte[] riRulesArray = Relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.getDatabaseDefinition().enumerateParentUpdateDRIRules();
				
				for (int i = 0; i < riRulesArray.Length; i++)
				{
					riRules.Add(riRulesArray[i]);
				}
				
				IEnumerator rulesEnum = riRules.GetEnumerator();
				com.rational.rose.dm.core.feature.invocation.construction.iterators.RIRuleIterator riRuleIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.RIRuleIterator(rulesEnum);
				
				return (com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRIRuleIterator) riRuleIterator;
			}
			
		}

		/// <summary> Constructs a interaction adapter for transitory data model relationships.
		/// 
		/// </summary>
		public RelationshipInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(relationship, advisor, userInteractionConnection)
		{
		}


		/// <summary>
		/// The parent table is the one owning the unique constraint; getChild below uses the
		/// reference constraint's table instead.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction getParent()
		{
			ITable table = Relationship.getUniqueConstraintOwningTable();
			com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction interactionAdapter = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction) new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return interactionAdapter;
		}

		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction getChild()
		{
			ITable table = Relationship.getReferenceConstraintOwningTable();
			com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction interactionAdapter = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction) new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);

			return interactionAdapter;
		}

		/// <summary>
		/// True only for explicit relationships; implicit ones report no parent constraint.
		/// </summary>
		public virtual bool hasParentConstraint()
		{
			return Relationship.isExplicitRelationship();
		}

		/// <summary>
		/// Returns false for every table passed in, including the relationship's own parent;
		/// isChild below behaves the same way.
		/// </summary>
		public virtual bool isParent(com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction table)
		{
			return false;
		}

		public virtual bool isChild(com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction table)
		{
			return false;
		}

		/// <summary>
		/// Always reports that the parent delete DRI choice is enabled, whatever the database or
		/// relationship.
		/// </summary>
		public virtual bool queryEnableDRIParentDelete()
		{
			return true;
		}

		/// <summary>
		/// Hands the relationship to the user-interaction connection and turns its Ok result into
		/// ACCEPT, anything else into DISCARD.
		/// </summary>
		public virtual int edit()
		{
			return (userInteractionConnection.interact(Relationship).Ok)?com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction_Fields.ACCEPT:com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction_Fields.DISCARD;
		}
	}
}
