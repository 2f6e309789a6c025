/*
 * Wraps a UML association as a data-model relationship between two tables, reading RoleA as the
 * parent role and RoleB as the child role. Each role is returned as a fresh DMRole built with the
 * same factory. Whether the relationship is identifying is derived from RoleA's aggregate flag and
 * RoleB's containment, and writing it also sets a matching stereotype. Source id, source type,
 * referential-integrity rules and child flags are stored as tag values through the inherited
 * getTagValue and setTagValue, with booleans written as tv_TRUE or tv_FALSE. The constructor does
 * not call setBaseTagValues.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using IUMLAssociation = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAssociation;
using IUMLFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory;
using IUMLItem = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem;
using Constants_Fields = com.rational.rose.dm.util.Constants_Fields;
using TagValue = com.rational.rose.dm.util.TagValue;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	
	public class DMRelationship:DMItem, IDMRelationship
	{
		virtual public IUMLAssociation IUMLAssociation
		{
			get
			{
				// A direct cast, so it throws InvalidCastException if the item given to the
				// constructor is a non-null object that is not an association.
				return (IUMLAssociation) UMLItem;
			}
			
		}
		
		virtual public IDMRole ParentRole
		{
			get
			{
				// Each read builds a new DMRole, whose constructor writes the dmItem tag on RoleA
				// and parses its multiplicity, so repeated reads return distinct objects.
				return new DMRole(IUMLAssociation.RoleA, m_factory);
			}
			
		}
		
		virtual public IDMRole ChildRole
		{
			get
			{
				return new DMRole(IUMLAssociation.RoleB, m_factory);
			}
			
		}
		
		virtual public bool Identifying
		{
			get
			{
				bool bRetVal = false;
				bool bAggregate = IUMLAssociation.RoleA.Aggregate;
				System.String szContainment = IUMLAssociation.RoleB.getContainment();
				
				// The compare ignores letter case, so a RoleB containment of byReference in any
				// case makes the result false whatever the aggregation.
				if (szContainment.ToUpper().Equals(Containment_Fields.byReference.ToUpper()))
					bRetVal = true;
				
				// Identifying only when RoleA aggregates and RoleB is not held by reference:
				// aggregate true with containment byValue gives true, while aggregate false gives
				// false whatever the containment.
				if (bAggregate && (!bRetVal))
					return true;
				else
					return false;
			}
			
			set
			{
				// Writes the aggregate flag, containment and stereotype together so they stay
				// consistent, though the getter reads only the first two.
				if (value)
				{
					IUMLAssociation.RoleA.Aggregate = true;
					IUMLAssociation.RoleB.setContainment(Containment_Fields.byValue);
					Stereotype = Constants_Fields.stereotype_Identifying;
				}
				else
				{
					IUMLAssociation.RoleA.Aggregate = false;
					IUMLAssociation.RoleB.setContainment(Containment_Fields.byReference);
					Stereotype = Constants_Fields.stereotype_NonIdentifying;
				}
			}
			
		}
		public IUMLFactory m_factory = null;
		
		/* constructors */
		public DMRelationship(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		#region com.rational.dm.core.collaboration.model.store.persistent.interfaces.data.IDMRelationship Members
		
		public virtual IUniqueIdentity getSourceId()
		{
			// The raw SourceId tag text is handed to the identity factory, and hasSourceId reports
			// whether that text is non-empty.
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.SourceId));
		}
		
		public virtual bool setSourceId(IUniqueIdentity uniqueIdentity)
		{
			return setTagValue(Tags_Fields.SourceId, uniqueIdentity.Identifier);
		}
		
		public virtual bool hasSourceId()
		{
			return getTagValue(Tags_Fields.SourceId).Length > 0;
		}
		
		public virtual System.String getSourceType()
		{
			return getTagValue(Tags_Fields.SourceType);
		}
		
		public virtual bool setSourceType(System.String sourceType)
		{
			return setTagValue(Tags_Fields.SourceType, sourceType);
		}
		
		public virtual System.String getRIMethod()
		{
			return getTagValue(Tags_Fields.RIMethod);
		}
		
		public virtual bool setRIMethod(System.String RIMethod)
		{
			return setTagValue(Tags_Fields.RIMethod, RIMethod);
		}
		
		public virtual System.String getParentUpdateRule()
		{
			return getTagValue(Tags_Fields.ParentUpdateRule);
		}
		
		public virtual bool setParentUpdateRule(System.String parentUpdateRule)
		{
			return setTagValue(Tags_Fields.ParentUpdateRule, parentUpdateRule);
		}
		
		public virtual System.String getParentUpdateRuleName()
		{
			return getTagValue(Tags_Fields.ParentUpdateRuleName);
		}
		
		public virtual bool setParentUpdateRuleName(System.String parentUpdateRuleName)
		{
			return setTagValue(Tags_Fields.ParentUpdateRuleName, parentUpdateRuleName);
		}
		
		public virtual System.String getParentDeleteRule()
		{
			return getTagValue(Tags_Fields.ParentDeleteRule);
		}
		
		public virtual bool setParentDeleteRule(System.String parentDeleteRule)
		{
			return setTagValue(Tags_Fields.ParentDeleteRule, parentDeleteRule);
		}
		
		public virtual System.String getParentDeleteRuleName()
		{
			return getTagValue(Tags_Fields.ParentDeleteRuleName);
		}
		
		public virtual bool setParentDeleteRuleName(System.String parentDeleteRuleName)
		{
			return setTagValue(Tags_Fields.ParentDeleteRuleName, parentDeleteRuleName);
		}
		
		public virtual bool getChildInsertRestrict()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.ChildInsertRestrict));
		}
		
		public virtual bool setChildInsertRestrict(bool flag)
		{
			bool bRetVal;
			// Booleans are stored as tv_TRUE or tv_FALSE, which getChildInsertRestrict decodes
			// with TagValue.tagToBoolean, and the result is whatever setTagValue reports.
			if (flag == true)
			{
				bRetVal = setTagValue(Tags_Fields.ChildInsertRestrict, Constants_Fields.tv_TRUE);
			}
			else
			{
				bRetVal = setTagValue(Tags_Fields.ChildInsertRestrict, Constants_Fields.tv_FALSE);
			}
			return bRetVal;
		}
		
		public virtual System.String getChildInsertRestrictName()
		{
			return getTagValue(Tags_Fields.ChildInsertRestrictName);
		}
		
		public virtual bool setChildInsertRestrictName(System.String childInsertRestrictName)
		{
			return setTagValue(Tags_Fields.ChildInsertRestrictName, childInsertRestrictName);
		}
		
		public virtual bool getChildMultiplicity()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.ChildMultiplicity));
		}
		
		public virtual bool setChildMultiplicity(bool flag)
		{
			bool bRetVal;
			if (flag == true)
			{
				bRetVal = setTagValue(Tags_Fields.ChildMultiplicity, Constants_Fields.tv_TRUE);
			}
			else
			{
				bRetVal = setTagValue(Tags_Fields.ChildMultiplicity, Constants_Fields.tv_FALSE);
			}
			return bRetVal;
		}
		
		public virtual System.String getChildMultiplicityName()
		{
			return getTagValue(Tags_Fields.ChildMultiplicityName);
		}
		
		public virtual bool setChildMultiplicityName(System.String childMultiplicityName)
		{
			return setTagValue(Tags_Fields.ChildMultiplicityName, childMultiplicityName);
		}

		// child table unless this table is the parent table
		// then the parent table is returned
		public virtual IDMTable getRelatedTable(IDMTable dmTable)
		{
			// An unset child table is returned as it is, before any Name comparison is tried.
			if(this.ChildRole.ParentTable.Null)
				return dmTable = this.ChildRole.ParentTable;

			// Tables are matched by name, not by reference. If RoleB's table is named ORDERS and a
			// table named ORDERS is passed in, RoleA's table is returned. Any other table yields
			// the child table, even one that is not in this relationship.
			if(this.ChildRole.ParentTable.Name.Equals(dmTable.Name))
				dmTable = this.ParentRole.ParentTable;
			else
				dmTable = this.ChildRole.ParentTable;

			return dmTable;
		}
		#endregion
		
		/// <summary>
		/// Marks the underlying item both as a data-model item and as a relationship.
		/// </summary>
		public virtual void setBaseTagValues()
		{
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsRelationship, Constants_Fields.tv_TRUE);
		}
	}
}
