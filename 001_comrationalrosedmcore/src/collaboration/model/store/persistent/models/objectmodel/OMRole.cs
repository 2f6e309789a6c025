/*
 * Wraps a UML association role and forwards multiplicity, aggregation, containment and
 * key-qualifier calls to it. The constructor also parses the role's multiplicity text once into an
 * optionality flag and an upper limit, which Optionality and UpperLimit return afterwards. Setting
 * Multiplicity later writes through to the UML role but does not refresh those two values.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
using Containment_Fields = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.Containment_Fields;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	public class OMRole:OMItem, IOMRole
	{
		bool m_optionality;
		int m_upperLimit;
		
		private System.String m_UMLMultiplicity;
		private IUMLRole IUMLRole{get{return (IUMLRole)UMLItem;}}
		
		public virtual IOMClass ParentClass
		{
			get
			{
				return new OMClass(IUMLRole.ParentClass);
			}
			
		}
		
		public virtual System.String Multiplicity
		{
			get
			{
				return IUMLRole.Multiplicity;
			}
			set
			{
				IUMLRole.Multiplicity = value;
			}
		}		
		public virtual bool Optionality
		{
			get
			{
				return m_optionality;
			}
		}
		
		public virtual int UpperLimit
		{
			get
			{
				return m_upperLimit;
			}
		}
		
		public virtual System.Boolean Aggregate
		{
			get
			{
				return IUMLRole.Aggregate;
			}
			
			set
			{
				IUMLRole.Aggregate = value;
			}
			
		}
		
		public virtual IOMAttribute[] KeyQualifiers
		{
			get
			{
				IUMLAttribute[] umlKQs = IUMLRole.KeyQualifiers;
				IOMAttribute[] omKQs = new IOMAttribute[umlKQs.Length];
				for (int index = 0; index < umlKQs.Length; index++)
				{
					omKQs[index] = new OMAttribute(umlKQs[index]);
				}
				return omKQs;
			}
		}		
		
		public OMRole(IUMLItem anIUMLItem) : base(anIUMLItem)
		{
			// The defaults are optional with an upper limit of 0. If the multiplicity splits into
			// neither one nor two tokens, for example empty text, the defaults stand. An upper
			// limit of 0 stands for n, * or a plain 0.
			m_optionality=true;
			m_upperLimit = 0;
			String multiplicity=IUMLRole.Multiplicity;
			SupportClass.Tokenizer multiplStr=new SupportClass.Tokenizer(multiplicity,"..");
			int count=multiplStr.Count;
		
			String lowerLimitStr="";
			String upperLimitStr="";
		
			// A single value of 0, n or * leaves the role optional with limit 0. Any other text
			// must be an integer: 1 gives mandatory with limit 1, while text such as m makes
			// Int32.Parse throw FormatException out of the constructor.
			if(count==1)
			{
				lowerLimitStr=multiplStr.NextToken();
				upperLimitStr=lowerLimitStr;
			
				if(lowerLimitStr.ToUpper().Equals("0".ToUpper()))
				{
					m_optionality = true;
					m_upperLimit = 0;
				}
				else if(lowerLimitStr.ToUpper().Equals("n".ToUpper()) || lowerLimitStr.ToUpper().Equals("*".ToUpper())) 
				{
					m_optionality = true;	
					m_upperLimit = 0;				
				}
				else
				{
					m_optionality=false;
					m_upperLimit=Int32.Parse(upperLimitStr);
				}
			}		
			else if(count==2)
			{
				// For a range, the role is optional only when the lower bound is 0. An upper bound
				// of n or * gives limit 0, and any other upper bound is parsed: 0..* gives
				// optional with 0, and 1..5 gives mandatory with 5.
				lowerLimitStr=multiplStr.NextToken();
				upperLimitStr=multiplStr.NextToken();
			
				if(lowerLimitStr.ToUpper().Equals("0".ToUpper()))
					m_optionality=true;
				else
					m_optionality=false;
					
				if(upperLimitStr.ToUpper().Equals("n".ToUpper()) || upperLimitStr.ToUpper().Equals("*".ToUpper()))
					m_upperLimit=0;
				else
					m_upperLimit=Int32.Parse(upperLimitStr);
			}
		}
		
		public virtual bool containmentIsByValue()
		{
			bool returnValue = false;
			System.String containment = IUMLRole.getContainment();
			// The containment text is compared case-insensitively with the by-value constant; any
			// other containment text counts as not by value.
			if (containment.ToUpper().Equals(Containment_Fields.byValue.ToUpper()))
				returnValue = true;
			return returnValue;
		}
		
		public virtual void setContainmentByValue()
		{
			IUMLRole.setContainment(Containment_Fields.byValue);
		}
		
		public virtual void setContainmentByReference()
		{
			IUMLRole.setContainment(Containment_Fields.byReference);
		}

		public virtual IOMAttribute addKeyQualifier(System.String keyName, System.String keyType)
		{
			return new OMAttribute(IUMLRole.addKeyQualifier(keyName, keyType));
		}
		
		public virtual bool deleteKey(System.String keyName)
		{
			return IUMLRole.deleteKey(keyName);
		}
	}
}
