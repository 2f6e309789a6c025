/*
 * Wraps a UML operation as a stored procedure in the data model. The body and return type map
 * directly onto the operation's Semantics and ReturnType. Parameters are wrapped as new
 * DMParameter objects on each access. Language, procedure type, length, scale, defaults and the
 * boolean options are kept in tag values: booleans are written as tv_TRUE or tv_FALSE and ints as
 * decimal text. setBaseTagValues writes the stereotype and tag that StoredProcedure checks, and
 * the constructor does not call it.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using IUMLFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory;
using IUMLItem = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem;
using IUMLOperation = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLOperation;
using IUMLParameter = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLParameter;
using Constants_Fields = com.rational.rose.dm.util.Constants_Fields;
using TagValue = com.rational.rose.dm.util.TagValue;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	public class DMStoredProcedure:DMItem, IDMStoredProcedure
	{
		/// <summary>
		/// Backing field for the IsWrapped property only.
		/// </summary>
		private bool isWrapped;
		virtual public IUMLOperation IUMLOperation
		{
			get
			{
				return (IUMLOperation) UMLItem;
			}
			
		}
		virtual public IDMStoredProcedurePackage StoredProcedurePackage
		{
			get
			{
				// Each read builds a new package wrapper around the operation's parent utility
				// class, using the same factory.
				return new DMStoredProcedurePackage((IUMLItem) IUMLOperation.ParentClassAsUtilityClass, m_factory);
			}
			
		}
		virtual public bool StoredProcedure
		{
			get
			{
				bool retVal = false;
				// True if either marker is present: the IsStoredProcedure tag matches tv_TRUE
				// ignoring case, or the stereotype equals stereotype_StoredProcedure exactly, case
				// included.
				if (getTagValue(Tags_Fields.IsStoredProcedure).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()) || Stereotype.Equals(Constants_Fields.stereotype_StoredProcedure))
					retVal = true;
				
				return retVal;
			}
			
		}
		virtual public System.String StoredProcedureBody
		{
			get
			{
				return IUMLOperation.Semantics;
			}
			
			// Writes the body straight into the operation's Semantics; nothing is cached in this
			// wrapper.
			set
			{
				IUMLOperation.Semantics = value;
			}
			
		}
		virtual public System.String ReturnType
		{
			get
			{
				return IUMLOperation.ReturnType;
			}
			
			set
			{
				IUMLOperation.ReturnType = value;
			}
			
		}
		virtual public IDMParameter[] Parameters
		{
			get
			{
				// New wrappers are made on every read, in the order the operation returns its
				// parameters. The capacity of 10 is only a starting size, and an operation with no
				// parameters gives an empty array.
				System.Collections.ArrayList parameters = new System.Collections.ArrayList(10);
				IUMLParameter[] umlParameters = IUMLOperation.Parameters;
				for (int i = 0; i < umlParameters.Length; i++)
					parameters.Add(new DMParameter((IUMLItem) umlParameters[i], m_factory));
				
				IDMParameter[] retVal = new IDMParameter[parameters.Count];
				parameters.CopyTo(retVal);
				return retVal;
			}
			
		}
		public IUMLFactory m_factory = null;
		
		
		public DMStoredProcedure(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		#region com.rational.dm.core.collaboration.model.store.persistent.interfaces.data.IDMStoredProcedure Members
		
		public virtual System.String getLanguage()
		{
			return getTagValue(Tags_Fields.Language);
		}
		
		public virtual bool setLanguage(System.String language)
		{
			return setTagValue(Tags_Fields.Language, language);
		}
		
		public virtual bool setIsWrapped(bool isWrapped)
		{
			bool bRetVal;
			// Same tv_TRUE/tv_FALSE encoding as the other flag setters here, decoded by
			// getIsWrapped through TagValue.tagToBoolean. The returned bool is setTagValue's
			// result.
			if (isWrapped == true)
			{
				bRetVal = setTagValue(Tags_Fields.IsWrapped, Constants_Fields.tv_TRUE);
			}
			else
			{
				bRetVal = setTagValue(Tags_Fields.IsWrapped, Constants_Fields.tv_FALSE);
			}
			return bRetVal;
		}
		
		public virtual bool getIsWrapped()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsWrapped));
		}
		
		public virtual System.String getProcType()
		{
			return getTagValue(Tags_Fields.ProcType);
		}
		
		public virtual bool setProcType(System.String procType)
		{
			return setTagValue(Tags_Fields.ProcType, procType);
		}
		
		public virtual bool isDeterministic()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsDeterministic));
		}
		
		public virtual bool setDeterministic(bool flag)
		{
			bool bRetVal;
			if (flag == true)
			{
				bRetVal = setTagValue(Tags_Fields.IsDeterministic, Constants_Fields.tv_TRUE);
			}
			else
			{
				bRetVal = setTagValue(Tags_Fields.IsDeterministic, Constants_Fields.tv_FALSE);
			}
			return bRetVal;
		}
		
		public virtual System.String getParameterStyle()
		{
			return getTagValue(Tags_Fields.ParameterStyle);
		}
		
		public virtual bool setParameterStyle(System.String parameterStyle)
		{
			return setTagValue(Tags_Fields.ParameterStyle, parameterStyle);
		}
		
		public virtual bool isReturnedNull()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.ReturnedNull));
		}
		
		public virtual bool setReturnedNull(bool flag)
		{
			bool bRetVal;
			if (flag == true)
			{
				bRetVal = setTagValue(Tags_Fields.ReturnedNull, Constants_Fields.tv_TRUE);
			}
			else
			{
				bRetVal = setTagValue(Tags_Fields.ReturnedNull, Constants_Fields.tv_FALSE);
			}
			return bRetVal;
		}
		
		public virtual System.String getExternalName()
		{
			return getTagValue(Tags_Fields.ExternalName);
		}
		
		public virtual bool setExternalName(System.String externalName)
		{
			return setTagValue(Tags_Fields.ExternalName, externalName);
		}
		
		public virtual int getLength()
		{
			return new TagValue().tagToInt(getTagValue(Tags_Fields.Length));
		}
		
		public virtual bool setLength(int nLength)
		{
			// The int is stored as its decimal string, so 20 becomes "20", and getLength reads it
			// back through TagValue.tagToInt.
			return setTagValue(Tags_Fields.Length, "" + nLength);
		}
		
		public virtual int getScale()
		{
			return new TagValue().tagToInt(getTagValue(Tags_Fields.Scale));
		}
		
		public virtual bool setScale(int nScale)
		{
			return setTagValue(Tags_Fields.Scale, "" + nScale);
		}
		
		public virtual bool getForBitData()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.ForBitData));
		}
		
		public virtual bool setForBitData(bool flag)
		{
			bool bRetVal;
			if (flag == true)
			{
				bRetVal = setTagValue(Tags_Fields.ForBitData, Constants_Fields.tv_TRUE);
			}
			else
			{
				bRetVal = setTagValue(Tags_Fields.ForBitData, Constants_Fields.tv_FALSE);
			}
			return bRetVal;
		}
		
		public virtual System.String getDefaultValueType()
		{
			return getTagValue(Tags_Fields.DefaultValueType);
		}
		
		public virtual bool setDefaultValueType(System.String defaultValueType)
		{
			return setTagValue(Tags_Fields.DefaultValueType, defaultValueType);
		}
		
		public virtual System.String getDefaultValue()
		{
			return getTagValue(Tags_Fields.DefaultValue);
		}
		
		public virtual bool setDefaultValue(System.String defaultValue)
		{
			return setTagValue(Tags_Fields.DefaultValue, defaultValue);
		}
		
		public virtual IDMParameter getParameter(System.String parameterName)
		{
			// Builds a fresh wrapper on each call around whatever the operation's lookup returns
			// for the name.
			return new DMParameter((IUMLItem) IUMLOperation.getParameter(parameterName), m_factory);
		}
		
		public virtual IDMParameter addParameter(System.String parameterName, int position)
		{
			// The position is narrowed with a short cast, so in an unchecked context a value
			// outside the short range wraps. This procedure is passed to the new DMParameter along
			// with the factory.
			IDMParameter dmParameter = new DMParameter((IUMLItem) IUMLOperation.addParameter(parameterName, (short) position), m_factory, this);
			// Tags the new parameter as a data-model item and as a parameter before returning it,
			// so callers receive it already marked.
			dmParameter.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			dmParameter.setTagValue(Tags_Fields.IsParameter, Constants_Fields.tv_TRUE);
			return dmParameter;
		}

		public virtual bool removeParameter(System.String parameterName)
		{
			return IUMLOperation.removeParameter(parameterName);
		}
		
		public virtual void  removedAllParameters()
		{
			IUMLOperation.removeAllParameters();
		}
		
		/// <summary>
		/// Sets the stored-procedure stereotype and the IsStoredProcedure tag, either of which
		/// makes StoredProcedure true. It also writes tv_FALSE to the index, unique, constraint and
		/// trigger flags.
		/// </summary>
		public virtual void setBaseTagValues()
		{
			Stereotype = Constants_Fields.stereotype_StoredProcedure;
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsStoredProcedure, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsIndex, Constants_Fields.tv_FALSE);
			setTagValue(Tags_Fields.IsUnique, Constants_Fields.tv_FALSE);
			setTagValue(Tags_Fields.IsConstraint, Constants_Fields.tv_FALSE);
			setTagValue(Tags_Fields.IsTrigger, Constants_Fields.tv_FALSE);
		}

		/// <summary>
		/// Reads and writes only the isWrapped field and touches no tag, so it can differ from what
		/// getIsWrapped reports.
		/// </summary>
		public virtual bool IsWrapped
		{
			get
			{
				return isWrapped;
			}
			
			set
			{
				this.isWrapped = value;
			}
			
		}
		#endregion
	}
}
