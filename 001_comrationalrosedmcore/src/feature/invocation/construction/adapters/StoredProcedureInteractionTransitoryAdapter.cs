/*
 * Wraps a stored procedure model element, held by the base class, and exposes it through
 * IStoredProcedureInteraction for editing. Most properties read or write the element directly.
 * Data type, length, precision and scale are changed by building a new native data type through
 * the resolver reached via owning package, schema and database, and assigning it whole. Default
 * values are turned between a display string and a numeric type code. Parameter access and
 * navigation enumerate the element's parameters into a fresh list on every call and wrap results
 * in new parameter adapters that share this adapter's advisor and user connection.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	public class StoredProcedureInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, IStoredProcedureInteraction
	{
		/// <summary>
		/// Default value type codes: 0 to 5 and 9 are keyword defaults whose text comes from
		/// queryDefaultValueTypeName, 6 and 7 keep literal text in the element's DefaultValue, and
		/// 8 means no default; all fit in the SByte the element stores.
		/// </summary>
		private const int DEFAULT_VALUE_TYPE_AS_CURRENT = 0;
		private const int DEFAULT_VALUE_TYPE_AS_CURRENT_DATE = 1;
		private const int DEFAULT_VALUE_TYPE_AS_CURRENT_TIME = 2;
		private const int DEFAULT_VALUE_TYPE_AS_CURRENT_LOCAL_TIME = 3;
		private const int DEFAULT_VALUE_TYPE_AS_CURRENT_ISO = 4;
		private const int DEFAULT_VALUE_TYPE_AS_CURRENT_TIMESTAMP = 5;
		private const int DEFAULT_VALUE_TYPE_USER_DEFINED_VALUE = 6;
		private const int DEFAULT_VALUE_TYPE_USER_DEFINED_NULL = 7;
		private const int DEFAULT_VALUE_TYPE_NULL = 8;
		private const int DEFAULT_VALUE_TYPE_AS_USER = 9;
		/// <summary>
		/// Index passed to queryProcedureTypeName; a procedure whose ProcType equals that name has
		/// a fixed return type in the changeability queries below.
		/// </summary>
		private const int PROCEDURE_TYPE_PROCEDURE = 0;
		/// <summary>
		/// Index passed to queryLanguageName; the external name is fixed when Language equals that
		/// name.
		/// </summary>
		private const int LANGUAGE_TYPE_SQL = 0;
		
		virtual public ISchema Schema
		{
			get
			{
				// Reaches the schema through the owning package, the same chain the setters below
				// use to reach the type resolver.
				IStoredProcedure storedProcedure = StoredProcedure;
				ISchema schema = storedProcedure.getOwningStoredProcedurePackage().OwingSchema;
				return schema;
			}
			
		}
		virtual public IDataTypeInteraction DataTypeInteraction
		{
			get
			{
				System.String dataTypeName = StoredProcedure.DataTypeName;
				// A new data type adapter is built on each read from the current type name, so it
				// does not follow later type changes.
				IDataTypeInteraction dataTypeInteraction = new DataTypeInteractionTransitoryAdapter(dataTypeName, StoredProcedure, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return dataTypeInteraction;
			}
			
		}
		virtual public System.String DataType
		{
			get
			{
				return StoredProcedure.DataTypeName;
			}
			
			set
			{
				// The length default used when the new type accepts a length.
				IStoredProcedure storedProcedure = StoredProcedure;
				int defaultLength = 1;
				// Setting the current name again is a no-op, so an existing length is not reset to
				// 1.
				if (storedProcedure.DataTypeName.Equals(value))
					return ;
				IDatabaseDataTypeResolver resolver = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(value);
				// The new type is assigned before queryIsLengthConfigurable so the check applies
				// to the new type; the second create then reads the name back from the element and
				// replaces it with a length-1 version, e.g. switching to a length-configurable
				// type ends with length 1.
				storedProcedure.NativeDataType = nativeDataType;
				if (storedProcedure.queryIsLengthConfigurable())
				{
					nativeDataType = resolver.createNativeDataType(storedProcedure.DataTypeName, defaultLength);
					storedProcedure.NativeDataType = nativeDataType;
				}
			}
			
		}
		virtual public System.String DefaultValue
		{
			get
			{
				// Keyword codes return the keyword text, codes 6 and 7 return the stored literal,
				// and code 8 or any code outside 0 to 9 returns an empty string.
				int type = DefaultValueType;
				System.String defaultString = "";
				switch (type)
				{
					
					case DEFAULT_VALUE_TYPE_AS_CURRENT: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT);
						break;
					
					case DEFAULT_VALUE_TYPE_AS_CURRENT_DATE: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_DATE);
						break;
					
					case DEFAULT_VALUE_TYPE_AS_CURRENT_TIME: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_TIME);
						break;
					
					case DEFAULT_VALUE_TYPE_AS_CURRENT_LOCAL_TIME: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_LOCAL_TIME);
						break;
					
					case DEFAULT_VALUE_TYPE_AS_CURRENT_ISO: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_ISO);
						break;
					
					case DEFAULT_VALUE_TYPE_AS_CURRENT_TIMESTAMP: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_TIMESTAMP);
						break;
					
					case DEFAULT_VALUE_TYPE_AS_USER: 
						defaultString = StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_USER);
						break;
					
					case DEFAULT_VALUE_TYPE_USER_DEFINED_VALUE: 
						defaultString = StoredProcedure.DefaultValue;
						break;
					
					case DEFAULT_VALUE_TYPE_USER_DEFINED_NULL: 
						defaultString = StoredProcedure.DefaultValue;
						break;
					
					case DEFAULT_VALUE_TYPE_NULL: 
						break;
					}
				return defaultString;
			}
			
			set
			{
				// value must not be null, since ToUpper is called on it; matching is
				// case-insensitive and the first keyword whose name matches decides the code.
				int type = DEFAULT_VALUE_TYPE_NULL;
				if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_CURRENT;
				else if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_DATE).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_CURRENT_DATE;
				else if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_TIME).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_CURRENT_TIME;
				else if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_LOCAL_TIME).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_CURRENT_LOCAL_TIME;
				else if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_ISO).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_CURRENT_ISO;
				else if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_CURRENT_TIMESTAMP).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_CURRENT_TIMESTAMP;
				else if (value.ToUpper().Equals(StoredProcedure.queryDefaultValueTypeName(DEFAULT_VALUE_TYPE_AS_USER).ToUpper()))
					type = DEFAULT_VALUE_TYPE_AS_USER;
				// Text matching no keyword becomes a user-defined value (6), while an empty string
				// stays 8; code 7 is never chosen here.
				if ((type == DEFAULT_VALUE_TYPE_NULL) && (value.Length > 0))
					type = DEFAULT_VALUE_TYPE_USER_DEFINED_VALUE;
				// The raw text is stored even when it matched a keyword, and it is written before
				// the type code.
				StoredProcedure.DefaultValue = value;
				DefaultValueType = type;
			}
			
		}
		virtual public int DefaultValueType
		{
			get
			{
				return (int) StoredProcedure.DefaultValueType;
			}
			
			set
			{
				// Narrowed to SByte; codes 0 to 9 fit unchanged.
				StoredProcedure.DefaultValueType = (System.SByte) value;
			}
			
		}
		virtual public bool ForBitData
		{
			get
			{
				return StoredProcedure.ForBitData;
			}
			
			set
			{
				StoredProcedure.ForBitData = value;
			}
			
		}
		virtual public bool Identity
		{
			get
			{
				// Always false, and the setter discards the value, so identity is never set
				// through this adapter.
				return false;
			}
			
			set
			{
			}
			
		}
		virtual public int Length
		{
			get
			{
				// Length reports the element's DataTypeSize.
				return (int) StoredProcedure.DataTypeSize;
			}
			
			set
			{
				// Rebuilds the native type from the current name and the new length instead of
				// changing the size in place.
				IStoredProcedure storedProcedure = StoredProcedure;
				System.String dataTypeName = storedProcedure.DataTypeName;
				IDatabaseDataTypeResolver resolver = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(dataTypeName, value);
				storedProcedure.NativeDataType = nativeDataType;
			}
			
		}
		virtual public int Precision
		{
			get
			{
				return (int) StoredProcedure.DataTypePrecision;
			}
			
			set
			{
				IStoredProcedure storedProcedure = StoredProcedure;
				// The current scale is kept; e.g. precision 10 and scale 2, setting precision 12,
				// creates the type with 12 and 2.
				int scale = storedProcedure.DataTypeScale;
				System.String dataTypeName = storedProcedure.DataTypeName;
				IDatabaseDataTypeResolver resolver = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(dataTypeName, value, scale);
				storedProcedure.NativeDataType = nativeDataType;
			}
			
		}
		virtual public int Scale
		{
			get
			{
				return (int) StoredProcedure.DataTypeScale;
			}
			
			set
			{
				IStoredProcedure storedProcedure = StoredProcedure;
				// The current precision is kept; e.g. precision 10 and scale 2, setting scale 4,
				// creates the type with 10 and 4.
				int precision = storedProcedure.DataTypePrecision;
				System.String dataTypeName = storedProcedure.DataTypeName;
				IDatabaseDataTypeResolver resolver = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(dataTypeName, precision, value);
				storedProcedure.NativeDataType = nativeDataType;
			}
			
		}
		virtual public System.String ExternalName
		{
			get
			{
				return StoredProcedure.ExternalName;
			}
			
			set
			{
				StoredProcedure.ExternalName = value;
			}
			
		}
		virtual public System.String Language
		{
			get
			{
				return StoredProcedure.Language;
			}
			
			set
			{
				StoredProcedure.Language = value;
			}
			
		}
		virtual public System.String ProcedureType
		{
			get
			{
				return StoredProcedure.ProcType;
			}
			
			set
			{
				StoredProcedure.ProcType = value;
			}
			
		}
		virtual public bool NullInputAction
		{
			get
			{
				// Reads NotReturnedNull; the setter goes through the element's two set methods
				// instead of a property.
				return StoredProcedure.NotReturnedNull;
			}
			
			set
			{
				if (value)
					StoredProcedure.setAsNonReturnedNull();
				else
					StoredProcedure.setAsReturnedNull();
			}
			
		}
		virtual public System.String ParameterStyle
		{
			get
			{
				return StoredProcedure.ParameterStyle;
			}
			
			set
			{
				StoredProcedure.ParameterStyle = value;
			}
			
		}
		virtual public bool NotDeterministic
		{
			get
			{
				return StoredProcedure.NotDeterministic;
			}
			
			set
			{
				// true calls setAsNonDeterministic and false calls setAsDeterministic.
				if (value)
					StoredProcedure.setAsNonDeterministic();
				else
					StoredProcedure.setAsDeterministic();
			}
			
		}
		virtual public bool IsWrapped
		{
			get
			{
				return StoredProcedure.IsWrapped;
			}
			
			set
			{
				StoredProcedure.IsWrapped = value;
			}
			
		}
		virtual public System.String ActionBody
		{
			get
			{
				return StoredProcedure.ActionBody;
			}
			
			set
			{
				StoredProcedure.ActionBody = value;
			}
			
		}
		virtual public IParameterIterator Parameters
		{
			get
			{
				// Each read fills a new list through the consumer in the order the element
				// enumerates its parameters, and the iterator is built over that list.
				ArrayList parameters = new ArrayList(10);
				IStoredProcedureParameterConsumer storedProcedureParameterConsumer = new AdapterStoredProcedureParameterConsumer(parameters);
				StoredProcedure.enumerateStoredProcedureParameters(storedProcedureParameterConsumer);
				return new ParameterIterator(parameters, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		private IStoredProcedure StoredProcedure
		{
			get
			{
				// Casts the element held by the base class; the constructor passes an
				// IStoredProcedure there, so the cast holds for adapters built through it.
				return (IStoredProcedure) abstractDataModelElement;
			}
			
		}
		
		
		public StoredProcedureInteractionTransitoryAdapter(IStoredProcedure storedProcedure, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(storedProcedure, advisor, userInteractionConnection)
		{
		}
		
		/// <summary>
		/// Builds a new data type iterator over the stored procedure on each call.
		/// </summary>
		public virtual IDataTypeIterator queryAvailableDataTypes()
		{
			IDataTypeIterator dataTypeIterator = new DataTypeIterator(StoredProcedure, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return dataTypeIterator;
		}
		
		public virtual bool queryCanBeForBitData()
		{
			return StoredProcedure.queryCanBeForBitData();
		}
		
		public virtual bool queryIsLengthConfigurable()
		{
			return StoredProcedure.queryIsLengthConfigurable();
		}
		
		public virtual bool queryIsPrecisionConfigurable()
		{
			return StoredProcedure.queryIsPrecisionConfigurable();
		}
		
		public virtual bool queryIsScaleConfigurable()
		{
			return StoredProcedure.queryIsScaleConfigurable();
		}
		
		public virtual bool queryIsReturnTypeChangeable()
		{
			// true unless ProcType equals the name for index 0; the five queries below use the
			// same test, so return type, data type, precision, scale, length and bit data are all
			// fixed together for that procedure type.
			return !(StoredProcedure.ProcType.Equals(StoredProcedure.queryProcedureTypeName(PROCEDURE_TYPE_PROCEDURE)));
		}
		
		public virtual bool queryIsDataTypeChangeble()
		{
			return !(StoredProcedure.ProcType.Equals(StoredProcedure.queryProcedureTypeName(PROCEDURE_TYPE_PROCEDURE)));
		}
		
		public virtual bool queryIsPrecisionChangeable()
		{
			return !(StoredProcedure.ProcType.Equals(StoredProcedure.queryProcedureTypeName(PROCEDURE_TYPE_PROCEDURE)));
		}
		
		public virtual bool queryIsScaleChangeable()
		{
			return !(StoredProcedure.ProcType.Equals(StoredProcedure.queryProcedureTypeName(PROCEDURE_TYPE_PROCEDURE)));
		}
		
		public virtual bool queryIsLengthChangeable()
		{
			return !(StoredProcedure.ProcType.Equals(StoredProcedure.queryProcedureTypeName(PROCEDURE_TYPE_PROCEDURE)));
		}
		
		public virtual bool queryIsForBitDataChangeable()
		{
			return !(StoredProcedure.ProcType.Equals(StoredProcedure.queryProcedureTypeName(PROCEDURE_TYPE_PROCEDURE)));
		}
		
		public virtual bool queryIsDefaultValueChangeable()
		{
			// Always false, whatever the procedure type.
			return false;
		}
		
		public virtual bool queryIsExternalNameChangeable()
		{
			// The external name can change only when Language differs from the name for the SQL
			// index.
			return !(StoredProcedure.Language.Equals(StoredProcedure.queryLanguageName(LANGUAGE_TYPE_SQL)));
		}
		
		public virtual bool querySupportsStoredProcedureDetermininstic()
		{
			// Capability queries like this one pass straight through to the element.
			return StoredProcedure.querySupportsStoredProcedureDetermininstic();
		}
		
		public virtual bool querySupportsStoredProcedureReturnedNull()
		{
			return StoredProcedure.querySupportsStoredProcedureReturnedNull();
		}
		
		public virtual bool querySupportsStoredProcedureParameterInitValue()
		{
			return StoredProcedure.querySupportsStoredProcedureParameterInitValue();
		}
		
		public virtual bool querysupportsStoredProcedureParameterStyle()
		{
			return StoredProcedure.querySupportsStoredProcedureParameterStyle();
		}
		
		public virtual bool querySupportsStoredProcedureReturnType()
		{
			return StoredProcedure.querySupportsStoredProcedureReturnType();
		}
		
		public virtual bool querySupportsStoredProcedureNullInputAction()
		{
			return StoredProcedure.querySupportsStoredProcedureNullInputAction();
		}
		
		public virtual ILanguageIterator queryAvailableLanguages()
		{
			// Languages, procedure types and parameter styles each come from a new iterator built
			// over the element.
			ILanguageIterator languageIterator = new LanguageIterator(StoredProcedure);
			return languageIterator;
		}
		
		public virtual IProcedureTypeIterator queryAvailableProcedureTypes()
		{
			IProcedureTypeIterator procedureTypeIterator = new ProcedureTypeIterator(StoredProcedure);
			return procedureTypeIterator;
		}
		
		public virtual IParameterStyleIterator queryAvailableParameterStyles()
		{
			IParameterStyleIterator parameterStyleIterator = new ParameterStyleIterator(StoredProcedure);
			return parameterStyleIterator;
		}
		
		public virtual bool queryHasAvailableParameters()
		{
			// Parameters builds a new iterator on every read, so this returns true whenever that
			// getter completes, including for a procedure with no parameters.
			if (Parameters == null)
				return false;
			else
				return true;
		}
		
		public virtual IParameterInteraction addParameter()
		{
			// The element creates and owns the new parameter; the adapter only wraps it.
			IStoredProcedureParameter storedProcedureParameter = StoredProcedure.addStoredProcedureParameter();
			IParameterInteraction parameterInteraction = new ParameterInteractionTransitoryAdapter(storedProcedureParameter, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return parameterInteraction;
		}
		
		public virtual bool removeParameter(IParameterInteraction parameter)
		{
			// Parameters are found by Name, and true is returned whatever the element does with
			// the name.
			StoredProcedure.removeStoredProcedureParameter((System.String) parameter.Name);
			return true;
		}
		
		public virtual bool swap(IParameterInteraction firstParameter, IParameterInteraction secondParameter)
		{
			// Both parameters are found by Name; the element's result is returned.
			return StoredProcedure.swap((System.String) firstParameter.Name, (System.String) secondParameter.Name);
		}
		
		public virtual IParameterInteraction getNextParameter(IParameterInteraction currentParameterInteraction)
		{
			IParameterInteraction nextParameter = null;
			// Looks the current parameter up by name, then compares references against a fresh
			// enumeration; e.g. for parameters a, b, c the next of b is c and the next of c is c
			// again.
			IStoredProcedureParameter currentParameter = StoredProcedure.getStoredProcedureParameter((System.String) currentParameterInteraction.Name);
			IStoredProcedureParameter transitoryNextParameter;
			ArrayList parameters = new ArrayList(10);
			IStoredProcedureParameterConsumer storedProcedureParameterConsumer = new AdapterStoredProcedureParameterConsumer(parameters);
			StoredProcedure.enumerateStoredProcedureParameters(storedProcedureParameterConsumer);
			if (((System.Object) currentParameter != (System.Object) SupportClass.VectorLastElement(parameters)))
			{
				transitoryNextParameter = (IStoredProcedureParameter) parameters[parameters.IndexOf(currentParameter) + 1];
				nextParameter = new ParameterInteractionTransitoryAdapter(transitoryNextParameter, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			else
			{
				transitoryNextParameter = (IStoredProcedureParameter) SupportClass.VectorLastElement(parameters);
				nextParameter = new ParameterInteractionTransitoryAdapter(transitoryNextParameter, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
			return nextParameter;
		}
		
		public virtual IParameterInteraction getPreviousParameter(IParameterInteraction currentParameterInteraction)
		{
			IParameterInteraction previousParameter = null;
			IStoredProcedureParameter currentParameter = StoredProcedure.getStoredProcedureParameter((System.String) currentParameterInteraction.Name);
			IStoredProcedureParameter transitoryPreviousParameter;
			ArrayList parameters = new ArrayList(10);
			IStoredProcedureParameterConsumer storedProcedureParameterConsumer = new AdapterStoredProcedureParameterConsumer(parameters);
			StoredProcedure.enumerateStoredProcedureParameters(storedProcedureParameterConsumer);
			// The first parameter has no predecessor and is returned itself; e.g. for a, b, c the
			// previous of b is a and of a is a. parameters[0] needs at least one parameter, or the
			// ArrayList indexer throws.
			if ((System.Object) currentParameter != (System.Object) parameters[0])
			{
				transitoryPreviousParameter = (IStoredProcedureParameter) parameters[parameters.IndexOf(currentParameter) - 1];
				previousParameter = new ParameterInteractionTransitoryAdapter(transitoryPreviousParameter, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			else
			{
				transitoryPreviousParameter = (IStoredProcedureParameter) parameters[0];
				previousParameter = new ParameterInteractionTransitoryAdapter(transitoryPreviousParameter, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
			return previousParameter;
		}
		
		public virtual int edit()
		{
			// Opens the user interaction on the element and maps the result to 1 when Ok and 2
			// otherwise.
			return (userInteractionConnection.interact(StoredProcedure).Ok)?1:2;
		}
	}
}
