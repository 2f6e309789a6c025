/*
 * Wraps a UML role, one end of an association, as a data-model role. When it is built, it caches
 * the role's optionality and upper limit, parsed from the UML multiplicity string. The constructor
 * also writes the dmItem tag, so creating the wrapper changes the model. Only the constructor and
 * setMultiplicity(bool,int) set the cached values, so a multiplicity changed elsewhere is not
 * reflected. The owning table and the constraint name are resolved through the factory, which
 * looks items up by id and reports a removed object and its owner.
 */
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using IUMLFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory;
using IUMLItem = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem;
using IUMLRole = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLRole;
using Constants_Fields = com.rational.rose.dm.util.Constants_Fields;
using TagValue = com.rational.rose.dm.util.TagValue;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	public class DMRole:DMItem, IDMRole
	{
		private bool m_optionality;
		private int m_upperLimit;
		private System.String m_UMLMultiplicity;
		private IUMLRole IUMLRole
		{
			get
			{
				return (IUMLRole) UMLItem;
			}
			
		}
		virtual public IDMRelationship Relationship
		{
			get
			{
				return new DMRelationship(IUMLRole.Association, m_factory);
			}
			
		}
		virtual public IDMTable ParentTable
		{
			get
			{
				// When the factory reports a removed object that is a role with this role's id,
				// the table comes from the owner the factory recorded rather than from the role's
				// ParentClass.
				if ((m_factory.hasRemovedObject() && m_factory.getRemovedObject() is IUMLRole) && m_factory.getRemovedObject().UniqueId.Equals(UniqueId.Identifier))
				{
					return new DMTable(m_factory.getRemovedObjectOwner(), m_factory);
				}
				else
				{
					return new DMTable((IUMLItem) IUMLRole.ParentClass, m_factory);
				}
			}
			
		}
		virtual public bool Optionality
		{
			get
			{
				return m_optionality;
			}
			
		}
		virtual public int UpperLimit
		{
			get
			{
				return m_upperLimit;
			}
			
		}
		public IUMLFactory m_factory = null;
		
		/* constructors */
		public DMRole(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
			setBaseTagValues();
			m_optionality = true;
			// These defaults stand when the multiplicity yields neither one nor two tokens: the
			// role is optional, with upper limit 0.
			m_upperLimit = 0;
			SupportClass.Tokenizer st;
			int numTokens = 0;
			System.String szOptional = "";
			System.String szUpperLimit = "";
			
			System.String szMult = IUMLRole.Multiplicity;
			
			st = new SupportClass.Tokenizer(szMult, "..");
			
			numTokens = st.Count;
			
			// A single bound such as "1" makes the role required; "0" makes it optional. A numeric
			// bound such as "1" is also the upper limit; "0", "n" and "*" leave it 0, meaning
			// unbounded.
			if (numTokens == 1)
			{
				szOptional = st.NextToken();
				if (szOptional.ToUpper().Equals("0".ToUpper()))
					m_optionality = true;
				else
					m_optionality = false;
				
				int singleBound;
				m_upperLimit = (!m_optionality && System.Int32.TryParse(szOptional, out singleBound)) ? singleBound : 0;
			}
			else if (numTokens == 2)
			{
				szOptional = st.NextToken();
				szUpperLimit = st.NextToken();
				
				if (szOptional.ToUpper().Equals("0".ToUpper()))
					m_optionality = true;
				else
					m_optionality = false;
				
				// With two bounds, "1..5" gives a required role with upper limit 5, and "0..*" or
				// "0..n" in any case gives an optional role with limit 0. Any other non-numeric
				// upper bound makes Int32.Parse throw a FormatException out of the constructor.
				if ((szUpperLimit.ToUpper().Equals("n".ToUpper())) || (szUpperLimit.ToUpper().Equals("*".ToUpper())))
					m_upperLimit = 0;
				else
					m_upperLimit = System.Int32.Parse(szUpperLimit);
			}
		}
		#region com.rational.dm.core.collaboration.model.store.persistent.interfaces.data.IDMRole Members
		
		public virtual System.String getMultiplicity()
		{
			return IUMLRole.Multiplicity;
		}
		
		private void  setMultiplicity(System.String multiplicity)
		{
			IUMLRole.Multiplicity = multiplicity;
		}
		
		public virtual void setMultiplicity(bool optionality, int upperLimit)
		{
			System.Text.StringBuilder szMultiplicity = new System.Text.StringBuilder();
			
			m_optionality = optionality;
			m_upperLimit = upperLimit;
			
			// Produces the forms the constructor parses: (false, 1) writes "1", (true, 0) writes
			// "0..*", (false, 5) writes "1..5" and (true, 1) writes "0..1".
			if ((optionality == false) && (upperLimit == 1))
				szMultiplicity.Append('1');
			else
			{
				if (optionality == true)
					//a parent is not required
					szMultiplicity.Append('0');
				else
					//a parent is required
					szMultiplicity.Append('1');
				
				szMultiplicity.Append("..");
				
				if (upperLimit == 0)
					szMultiplicity.Append('*');
				else
					szMultiplicity.Append(upperLimit);
			}
			
			setMultiplicity(szMultiplicity.ToString());
		}

		#endregion
		#region com.rational.dm.core.collaboration.model.store.persistent.interfaces.data.IDMConstrainable Members
		
		public virtual IUniqueIdentity getConstraintUniqueIdentity()
		{
			System.String sz = getTagValue(Tags_Fields.ConstraintName);
			// An empty ConstraintName tag yields the factory's argument-less identity instead of
			// one built from empty text.
			if (sz.Length == 0)
				return UniqueIdentityFactory.createUniqueIdentity();
			else
				return UniqueIdentityFactory.createUniqueIdentity(sz);
		}
		
		public virtual bool setConstraintUniqueIdentity(IUniqueIdentity uniqueIdentity)
		{
			return setTagValue(Tags_Fields.ConstraintName, uniqueIdentity.Identifier);
		}
		
		public virtual System.String getConstraintName()
		{
			System.String szConstraintName = "";
			IUniqueIdentity uniqueIdentity = getConstraintUniqueIdentity();
			// Returns an empty name when the identity has no identifier or the factory finds no
			// item with it. Otherwise it returns the name of the found item, wrapped as a
			// DMConstraint.
			if (uniqueIdentity.hasIdentifier())
			{
				/*
				* The following snippet find the item by unique id.
				* I cannot use the id iterator by value because the
				* hashtable key is that value, and it is not there.
				* The reason is that one DMRoleG is sent up to represent
				* two instances of DMRole.
				*/
				IUMLItem childDMItem = m_factory.findItemWithId(uniqueIdentity.Identifier);
				
				if (childDMItem != null)
					szConstraintName = (new DMConstraint(childDMItem, m_factory)).Name;
			}
			
			return szConstraintName;
		}
		
		public virtual bool setConstraintName(System.String constraintName)
		{
			return true;
		}
		#endregion
		
		/// <summary>
		/// Private, and called from the constructor after m_factory is assigned.
		/// </summary>
		private void setBaseTagValues()
		{
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
		}
	}
}
