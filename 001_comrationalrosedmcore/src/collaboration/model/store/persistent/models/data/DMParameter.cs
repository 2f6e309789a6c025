/*
 * Wraps a UML parameter as a stored procedure parameter, passing its type and initial value to the
 * UML item and keeping all other properties in tag values. Boolean flags are stored as the tv_TRUE
 * or tv_FALSE texts and read back through TagValue.tagToBoolean, and numbers are stored with
 * ToString. The three-argument constructor links the parameter to its stored procedure by writing
 * the procedure's id into the OperationID tag, and OperationName resolves that tag back through
 * the factory.
 */
using System;
using com.rational.rose.dm.core.collaboration.model;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	public class DMParameter: DMItem, IDMParameter
	{
		/// <summary>
		/// Needed by OperationName to resolve the operation id back to an item.
		/// </summary>
		public IUMLFactory m_factory = null;
		/// <summary>
		/// Null when the two-argument constructor was used; set only by the three-argument one.
		/// </summary>
		public IDMStoredProcedure m_parentStoredProcedure = null;	
		//-----------------------------------------------------------------------------------------
		public DMParameter(IUMLItem anIUMLItem, IUMLFactory umlFactory): base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
	
		//-----------------------------------------------------------------------------------------
		public DMParameter(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMStoredProcedure parentStoredProcedure):this(anIUMLItem,umlFactory)
		{			
			// Chaining to the two-argument constructor first sets m_factory before any tag is
			// written. This constructor then writes the stereotype and the OperationID tag on the
			// UML item, so wrapping an existing parameter with it overwrites those values, and
			// parentStoredProcedure must not be null since its UniqueId is read.
			m_parentStoredProcedure = parentStoredProcedure;
			Stereotype = Constants_Fields.stereotype_Parameter; 
			setOperationId(parentStoredProcedure.UniqueId); 
		}

		//-----------------------------------------------------------------------------------------
		public virtual IUMLParameter IUMLParameter
		{
			get
			{
				// The wrapped item must be a UML parameter; Type and InitValue go through this
				// cast and throw InvalidCastException otherwise.
				return (IUMLParameter)UMLItem;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMStoredProcedure ParentStoredProcedure
		{
			get {	return m_parentStoredProcedure; }
		}
		//-----------------------------------------------------------------------------------------
		public virtual bool Parameter
		{
			get
			{
				bool result = false;
				// Case-insensitive comparison with tv_TRUE, as in the package's Schema flag; any
				// other value gives false.
				if ( getTagValue( Tags_Fields.IsParameter ).ToUpper().Equals( Constants_Fields.tv_TRUE.ToUpper() ) )
				{
					result = true;
				}
				return result;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual string OperationName
		{
			get
			{
				// Any exception during the lookup or the name read is caught and returns an empty
				// name.
				try 
				{
					return m_factory.findItemWithId(getOperationId().Identifier).Name;
				}
				catch (Exception)
				{
					return "";
				}
			}
		}

		//-----------------------------------------------------------------------------------------
		public virtual string Type
		{
			get {	return IUMLParameter.Type; }
			set {	IUMLParameter.Type = value; }
		}
		//-----------------------------------------------------------------------------------------
		public virtual string InitValue
		{
			get {	return IUMLParameter.InitValue; }
			set {	IUMLParameter.InitValue = value; }
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool isInParameter()
		{
			return ( new TagValue().tagToBoolean( getTagValue( Tags_Fields.IsInParameter ) ) );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setInParameter(bool flag)
		{
			// False is written explicitly as tv_FALSE instead of removing the tag, so
			// isInParameter reads back exactly the flag that was set.
			if (flag) 
				return setTagValue( Tags_Fields.IsInParameter, Constants_Fields.tv_TRUE );
			else 
				return setTagValue( Tags_Fields.IsInParameter, Constants_Fields.tv_FALSE );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool isOutParameter()
		{
			return ( new TagValue().tagToBoolean( getTagValue( Tags_Fields.IsOutParameter ) ) );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setOutParameter(bool flag)
		{
			if (flag) 
				return setTagValue( Tags_Fields.IsOutParameter, Constants_Fields.tv_TRUE );
			else 
				return setTagValue( Tags_Fields.IsOutParameter, Constants_Fields.tv_FALSE );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual int getOrdinal()
		{
			// Unlike getLength and getScale, this uses int.Parse, so a tag text that is not an
			// integer, such as an empty one, throws instead of being converted by TagValue.
			return int.Parse(getTagValue( Tags_Fields.Ordinal ));
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setOrdinal(int ordinal)
		{
			// Written as the number's text, for example 3 becomes "3", which getOrdinal parses
			// back to 3.
			return setTagValue( Tags_Fields.Ordinal, ordinal.ToString() );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual int getLength()
		{
			// Conversion is left to TagValue.tagToInt, including for an empty or non-numeric tag.
			return new TagValue().tagToInt(getTagValue( Tags_Fields.Length ));
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setLength(int nLength)
		{
			return setTagValue( Tags_Fields.Length, nLength.ToString() );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual int getScale()
		{
			return new TagValue().tagToInt(getTagValue( Tags_Fields.Scale ));
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setScale(int nScale)
		{
			return setTagValue( Tags_Fields.Scale, nScale.ToString() );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool getForBitData()
		{
			return ( new TagValue().tagToBoolean( getTagValue( Tags_Fields.ForBitData ) ) );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setForBitData(bool flag)
		{
			if (flag) 
				return setTagValue( Tags_Fields.ForBitData, Constants_Fields.tv_TRUE );
			else 
				return setTagValue( Tags_Fields.ForBitData, Constants_Fields.tv_FALSE );
		}

		//-----------------------------------------------------------------------------------------	
		public virtual string getDefaultValueType()
		{
			return getTagValue( Tags_Fields.DefaultValueType );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setDefaultValueType(string defaultValueType)
		{
			return setTagValue( Tags_Fields.DefaultValueType, defaultValueType );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual string getDefaultValue()
		{
			return getTagValue( Tags_Fields.DefaultValue );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setDefaultValue(string defaultValue)
		{
			return setTagValue( Tags_Fields.DefaultValue, defaultValue );
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual IUniqueIdentity getOperationId()
		{
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue( Tags_Fields.OperationID ));
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setOperationId(IUniqueIdentity uniqueIdentity)
		{
			return setTagValue( Tags_Fields.OperationID, uniqueIdentity.Identifier );
		}
		
		//-----------------------------------------------------------------------------------------
		public virtual bool hasOperationId()
		{
			// True whenever the OperationID tag is non-empty, without checking that the id still
			// resolves to an item.
			return getTagValue( Tags_Fields.OperationID ).Length > 0;
		}

		//-----------------------------------------------------------------------------------------
		public virtual void setBaseTagValues()
		{
			// Defaults a new parameter to input-only by writing IsInParameter true and
			// IsOutParameter false; the OperationID tag is not touched, so a parameter built with
			// the two-argument constructor stays unlinked.
			Stereotype = Constants_Fields.stereotype_Parameter; 
			setTagValue( Tags_Fields.dmItem, Constants_Fields.tv_TRUE );		
			setTagValue( Tags_Fields.IsParameter, Constants_Fields.tv_TRUE );				
			setTagValue( Tags_Fields.IsInParameter, Constants_Fields.tv_TRUE );				
			setTagValue( Tags_Fields.IsOutParameter, Constants_Fields.tv_FALSE );				
		}
	}
}
