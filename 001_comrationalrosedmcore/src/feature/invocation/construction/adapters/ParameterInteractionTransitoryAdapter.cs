/*
 * Adapts a stored-procedure parameter from the transitory model store to the parameter interaction
 * interface, so callers can read and edit its default value, direction, data type and size as
 * strings and ints. Every member reaches the parameter through the private
 * StoredProcedureParameter accessor, which casts the element held by the base adapter. Writes to
 * type, length, precision or scale build a new native data type through the parameter's resolver
 * rather than setting fields one at a time. Navigation and swap build a fresh stored-procedure
 * adapter on each call and delegate to it.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	using DataTypeIterator = com.rational.rose.dm.core.feature.invocation.construction.iterators.DataTypeIterator;
	using DirectionIterator = com.rational.rose.dm.core.feature.invocation.construction.iterators.DirectionIterator;
	using IDataTypeInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction;
	using IElementInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;
	using IParameterInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IParameterInteraction;
	using IDataTypeIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator;
	using IDirectionIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDirectionIterator;
	using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
	using IDatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
	using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;

	public class ParameterInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, IParameterInteraction
	{
		/// <summary>
		/// Text form of the default value, derived from the stored code: codes 0 to 5 and 9 give
		/// the parameter's name for that code, codes 6 and 7 return the raw stored initial value,
		/// and code 8 or any other code returns an empty string.
		/// </summary>
		public virtual string DefaultValue
		{
			get
			{
				int type = DefaultValueType;
				string name = ("");
                switch (type)
                {
                    case 0:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(0));
                        break;
                    case 1:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(1));
                        break;
                    case 2:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(2));
                        break;
                    case 3:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(3));
                        break;
                    case 4:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(4));
                        break;
                    case 5:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(5));
                        break;
                    case 6:
                        name = (StoredProcedureParameter.InitValue);
                        break;
                    case 7:
                        name = (StoredProcedureParameter.InitValue);
                        break;
                    // Code 8 means no default, so the name stays empty.
                    case 8:
                        break;
                    case 9:
                        name = (StoredProcedureParameter.queryDefaultValueTypeName(9));
                        break;
                }
				return name;
			}
			
			// Matching is case-insensitive against the names the parameter gives for codes 0 to 5
			// and 9, so "null" and "NULL" map to the same code; value must be non-null because
			// ToUpper is called on it.
			set
			{
				// Starts at 8, the code this getter reads back as empty, and keeps it only when
				// nothing matched and the text is empty.
				int type = 8;
                if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(0).ToUpper()))
                    type = 0;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(1).ToUpper()))
                    type = 1;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(2).ToUpper()))
                    type = 2;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(3).ToUpper()))
                    type = 3;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(4).ToUpper()))
                    type = 4;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(5).ToUpper()))
                    type = 5;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryDefaultValueTypeName(9).ToUpper()))
                    type = 9;
                // Unmatched non-empty text counts as a literal, so "42" is stored with code 6
                // while "" keeps code 8; this setter never assigns code 7.
                if (type == 8 && (value.Length > 0))
                    type = 6;
				// The raw text is stored even when it matched a named code, so InitValue always
				// holds the last text written here.
				StoredProcedureParameter.InitValue = (value);
                DefaultValueType = type;
			}
			
		}
		/// <summary>
		/// The code is kept as an sbyte on the parameter, so values outside the sbyte range do not
		/// survive the cast in the setter.
		/// </summary>
		public virtual int DefaultValueType
		{
			get
			{
				return StoredProcedureParameter.DefaultValueType;
			}
			
			set
			{
			    StoredProcedureParameter.DefaultValueType=(sbyte) value;
			}
			
		}
		public virtual string DataType
		{
			get
			{
				return (StoredProcedureParameter.DataTypeName);
			}
			
			// Changing the type replaces the whole native data type, so earlier length, precision
			// and scale are not carried over.
			set
			{
				IStoredProcedureParameter storedProcedureParameter = StoredProcedureParameter;
				int newLength = 1;
				// Uses case-sensitive equality, so the same name in different case still rebuilds
				// the type.
				if (storedProcedureParameter.DataTypeName.Equals(value))
					return ;
				IDatabaseDataTypeResolver storedProcedureParameterDataResolver = (IDatabaseDataTypeResolver) StoredProcedureParameter.DataTypeResolver;
				INativeDataType nativeDataType = storedProcedureParameterDataResolver.createNativeDataType(value);
				// Must be assigned before the length check, because queryIsLengthConfigurable and
				// DataTypeName then describe the new type.
				storedProcedureParameter.NativeDataType = nativeDataType;
				if (storedProcedureParameter.queryIsLengthConfigurable())
				{
					// A length-bearing type is rebuilt with length 1, so switching to such a type
					// always starts at length 1 whatever the caller set before.
					nativeDataType = storedProcedureParameterDataResolver.createNativeDataType(storedProcedureParameter.DataTypeName, newLength);
					storedProcedureParameter.NativeDataType = nativeDataType;
				}
			}
			
		}
		/// <summary>
		/// Builds a new adapter from the current type name on every read, so a held instance does
		/// not follow later type changes.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction DataTypeInteraction
		{
			get
			{
				IDataTypeInteraction interaction = null;
				string dataTypeName = StoredProcedureParameter.DataTypeName;
				interaction = new DataTypeInteractionTransitoryAdapter(dataTypeName, StoredProcedureParameter, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return interaction;
			}
			
		}
		public virtual bool ForBitData
		{
			get
			{
				return StoredProcedureParameter.ForBitData;
			}
			
			set
			{
				StoredProcedureParameter.ForBitData = (value);
			}
			
		}
		/// <summary>
		/// Parameters here never report identity; writes are ignored.
		/// </summary>
		public virtual bool Identity
		{
			get
			{
				return false;
			}
			
			set
			{
			}
			
		}
		public virtual int Length
		{
			get
			{
				return StoredProcedureParameter.DataTypeSize;
			}
			
			// Rebuilds the native type from the current name and the new length only; precision
			// and scale are not passed to the resolver.
			set
			{
				IStoredProcedureParameter storedProcedureParameter = StoredProcedureParameter;
				string dataTypeName = storedProcedureParameter.DataTypeName;
				INativeDataType nativeDataType = ((IDatabaseDataTypeResolver) storedProcedureParameter.DataTypeResolver).createNativeDataType(dataTypeName, value);
				storedProcedureParameter.NativeDataType = nativeDataType;
			}
			
		}
		public virtual int Precision
		{
			get
			{
				return StoredProcedureParameter.DataTypePrecision;
			}
			
			// Keeps the current scale, so with precision 10 and scale 2, setting 12 yields the
			// type built from (name, 12, 2).
			set
			{
				IStoredProcedureParameter storedProcedureParameter = StoredProcedureParameter;
				int scale = storedProcedureParameter.DataTypeScale;
				string dataTypeName = storedProcedureParameter.DataTypeName;
				INativeDataType nativeDataType = ((IDatabaseDataTypeResolver) storedProcedureParameter.DataTypeResolver).createNativeDataType(dataTypeName, value, scale);
				storedProcedureParameter.NativeDataType = nativeDataType;
			}
			
		}
		public virtual int Scale
		{
			get
			{
				return StoredProcedureParameter.DataTypeScale;
			}
			
			// Keeps the current precision, so with precision 10 and scale 2, setting 4 yields the
			// type built from (name, 10, 4).
			set
			{
				IStoredProcedureParameter storedProcedureParameter = StoredProcedureParameter;
				int precision = storedProcedureParameter.DataTypePrecision;
				string dataTypeName = storedProcedureParameter.DataTypeName;
				INativeDataType nativeDataType = ((IDatabaseDataTypeResolver) storedProcedureParameter.DataTypeResolver).createNativeDataType(dataTypeName, precision, value);
				storedProcedureParameter.NativeDataType = nativeDataType;
			}
			
		}
		/// <summary>
		/// Numeric direction code, narrowed to sbyte on write like DefaultValueType.
		/// </summary>
		private int DirectionType
		{
			get
			{
				return StoredProcedureParameter.ParameterDirectionType;
			}
			
			set
			{
			  StoredProcedureParameter.ParameterDirectionType = (sbyte) value;
			}
			
		}
		/// <summary>
		/// Only codes 0, 1 and 2 have names; any other stored code reads as an empty string.
		/// </summary>
		public virtual string Direction
		{
			get
			{
				int type = DirectionType;
				string name = ("");
                switch (type)
                {

                    case 0:
                        name = (StoredProcedureParameter.queryParameterDirectionName(0));
                        break;
                    case 1:
                        name = (StoredProcedureParameter.queryParameterDirectionName(1));
                        break;
                    case 2:
                        name = (StoredProcedureParameter.queryParameterDirectionName(2));
                        break;
                }
				return name;
			}
			
			set
			{
				// Unmatched text falls back to code 0, so an unknown direction is stored the same
				// as the first named direction.
				int type = 0;
                if (value.ToUpper().Equals(StoredProcedureParameter.queryParameterDirectionName(0).ToUpper()))
                    type = 0;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryParameterDirectionName(1).ToUpper()))
                    type = 1;
                else if (value.ToUpper().Equals(StoredProcedureParameter.queryParameterDirectionName(2).ToUpper()))
                    type = 2;
				DirectionType = (type);
			}
			
		}
		/// <summary>
		/// Passes this adapter to a freshly built stored-procedure adapter, which finds the
		/// neighbour; PreviousParameter works the same way.
		/// </summary>
		public virtual IParameterInteraction NextParameter
		{
			get
			{
				return (StoredProcedure.getNextParameter(this));
			}
			
		}
		public virtual IParameterInteraction PreviousParameter
		{
			get
			{
				return (StoredProcedure.getPreviousParameter(this));
			}
			
		}
		/// <summary>
		/// Returns a new adapter around the owning procedure on each read, sharing this adapter's
		/// advisor and connection.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureInteraction StoredProcedure
		{
			get
			{
				return createStoredProcedureInteractionTransitoryAdapter(StoredProcedureParameter.OwningStoredProcedure);
			}
			
		}
		/// <summary>
		/// The element given to the constructor is stored by the base adapter; this cast recovers
		/// it as a parameter.
		/// </summary>
		private IStoredProcedureParameter StoredProcedureParameter
		{
			get
			{
				return (IStoredProcedureParameter) abstractDataModelElement;
			}
			
		}
		
		
		public ParameterInteractionTransitoryAdapter(IStoredProcedureParameter storedProcedureParameter, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(storedProcedureParameter, advisor, userInteractionConnection)
		{

		}
		
		/// <summary>
		/// The iterator is built from the owning procedure, not from the parameter itself.
		/// </summary>
		public virtual IDataTypeIterator queryAvailableDataTypes()
		{
			IDataTypeIterator availableDataTypes = new DataTypeIterator(StoredProcedureParameter.OwningStoredProcedure, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return availableDataTypes;
		}
		/// <summary>
		/// This and the following query methods report every attribute as editable without checking
		/// the parameter.
		/// </summary>
		public virtual bool queryIsDataTypeChangeble()
		{
			return true;
		}
		public virtual bool queryIsPrecisionChangeable()
		{
			return true;
		}
		public virtual bool queryIsScaleChangeable()
		{
			return true;
		}
		public virtual bool queryIsLengthChangeable()
		{
			return true;
		}
		public virtual bool queryIsForBitDataChangeable()
		{
			return true;
		}
		public virtual bool queryIsDefaultValueChangeable()
		{
			return true;
		}
		/// <summary>
		/// Unlike the editability checks, default-value and declaration-constraint support are
		/// decided by the parameter.
		/// </summary>
		public virtual bool querySupportsStoredProcedureParameterDefaultValue()
		{
			return StoredProcedureParameter.querySupportsStoredProcedureParameterDefaultValue();
		}
		public virtual bool querySupportsStoredProcedureParameterDeclarationConstraint()
		{
			return StoredProcedureParameter.querySupportsStoredProcedureParameterDeclarationConstraint();
		}
		/// <summary>
		/// Directions are enumerated from the parameter, matching the names Direction compares
		/// against.
		/// </summary>
		public virtual IDirectionIterator queryAvailableDirections()
		{
			IDirectionIterator iterator = new DirectionIterator(StoredProcedureParameter);
			return iterator;
		}
		/// <summary>
		/// The cast holds because StoredProcedure always builds a
		/// StoredProcedureInteractionTransitoryAdapter; the result is whatever its swap of this and
		/// the other parameter returns.
		/// </summary>
		public virtual bool swap(IParameterInteraction parameterInteraction)
		{
			bool succeeded = false;
			StoredProcedureInteractionTransitoryAdapter storedProcedureInteractionTransitoryAdapter = (StoredProcedureInteractionTransitoryAdapter) StoredProcedure;
			succeeded = storedProcedureInteractionTransitoryAdapter.swap(this, parameterInteraction);
			return succeeded;
		}
        private StoredProcedureInteractionTransitoryAdapter createStoredProcedureInteractionTransitoryAdapter(IStoredProcedure storedProcedure)
        {
            return (new StoredProcedureInteractionTransitoryAdapter(storedProcedure, abstractModelStoreInteractionAdvisor, userInteractionConnection));
        }
	}

}
