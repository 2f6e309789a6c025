/*
 * Models one stored procedure or function inside a stored procedure package of a database data
 * model graph. Its scalar attributes live in the base element's named data store, keyed by strings
 * whose slots and kinds are laid out once in the static constructor. The return data type and the
 * parameter map are held in fields instead. Most capability questions are passed up through the
 * package, schema and database to the database definition, so the answers depend on the target
 * database. Parameters sit in a keyed map that is filled through deferred factories and are
 * visited in ordinal order before the procedure itself.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

	/// <summary>
	/// Public properties read through private get*Data helpers and write through update*Data
	/// helpers, which pass UPDATE_STATE. The set*Data helpers take an explicit state and are called
	/// with INITIALIZE_VALUE only while the object is being built.
	/// </summary>
	internal class StoredProcedure : AbstractDataModelElement, IStoredProcedure
	{
		/// <summary>
		/// Runs first in the constructor, before owningStoredProcedurePackage is assigned, so
		/// nothing here may reach the package. It seeds procType with entry 0 of
		/// defaultProcedureTypeNames ("Procedure") and defaultValueType with 8, the "No Default
		/// Value" slot that hasDefaultValue tests against.
		/// </summary>
		private void InitBlock()
		{
			// The StringBuilder round trip stores a new string with the same characters as the
			// shared static table entry.
			setProcTypeData(new System.Text.StringBuilder(defaultProcedureTypeNames[0]).ToString(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsDeterministicData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setReturnedNullData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDefaultValueTypeData(8, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			// Each instance gets its own empty map here, before the constructor body or any
			// parameter method can touch it.
			storedProcedureParameters = createStoredProcedureParameterHashMap();
			setIsForBitDataData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		/// <summary>
		/// Assigned in the constructor right after InitBlock. Every database-definition query below
		/// walks from it through owningSchema and owningDatabase, so it must be set before any of
		/// them runs.
		/// </summary>
		internal StoredProcedurePackage owningStoredProcedurePackage;
		/// <summary>
		/// Keyed by parameter name. Keys follow renames through storedProcedureParameterNameChange,
		/// and entries carry the ordinal positions used by accept.
		/// </summary>
		internal StoredProcedureParameterHashMap storedProcedureParameters;
		/// <summary>
		/// Display names indexed by the sbyte codes that the database definition returns. The sizes
		/// of the procedure type and language tables (2 and 7) match the loop bounds in
		/// queryProcedureType and queryLanguageType. Every slot is filled in the static
		/// constructor.
		/// </summary>
		private static readonly string[] defaultValueTypeNames = new string[10];
		private static readonly string[] defaultProcedureTypeNames = new string[2];
		private static readonly string[] languageNames = new string[7];
		private static readonly string[] parameterStyleNames = new string[6];
		private static readonly string[] returnTypeNames = new string[1];
		/// <summary>
		/// Shared layout of the named data slots. The static constructor runs before the first
		/// instance constructor, so the base constructor always receives a built shape.
		/// </summary>
		private static IOrderedNamedDataCollectionShape storedProcedureShape;

		/// <summary>
		/// Resolver of the owning database, used to turn generic types into native ones and to list
		/// available renderings. It is a different object from DatabaseDataTypeResolver, which is
		/// taken from the current native type.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.IDataTypeResolver DataTypeResolver
		{
			get
			{
				return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDataTypeResolver();
			} // method get
		} // property DataTypeResolver

		/// <summary>
		/// Return type of the procedure. It is held in a field, not in the named data store, so it
		/// is not one of the eleven shaped slots.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType;

		public virtual INativeDataType NativeDataType
		{
			get
			{
				return nativeDataType;
			} // method get

			set
			{
				// Unlike the string and flag setters, which go through update*Data, this setter
				// marks the element changed by calling modified() directly.
				nativeDataType = value;
				modified();
			} // method set
		} // property NativeDataType

		public virtual int DataTypeSize
		{
			get
			{
				// Size, precision, scale and their Defined flags all ask the resolver attached to
				// nativeDataType. If nativeDataType is null, the access throws
				// NullReferenceException, so check DataTypeDefined first whenever the type may be
				// unset.
				return DatabaseDataTypeResolver.getSize(nativeDataType);
			} // method get
		} // property DataTypeSize

		public virtual int DataTypePrecision
		{
			get
			{
				return DatabaseDataTypeResolver.getPrecision(nativeDataType);
			} // method get
		} // property DataTypePrecision

		public virtual int DataTypeScale
		{
			get
			{
				return DatabaseDataTypeResolver.getScale(nativeDataType);
			} // method get
		} // property DataTypeScale

		public virtual bool DataTypeSizeDefined
		{
			get
			{
				return DatabaseDataTypeResolver.hasSize(nativeDataType);
			} // method get
		} // property DataTypeSizeDefined

		public virtual bool DataTypeScaleDefined
		{
			get
			{
				return DatabaseDataTypeResolver.hasScale(nativeDataType);
			} // method get
		} // property DataTypeScaleDefined

		public virtual bool DataTypePrecisionDefined
		{
			get
			{
				return DatabaseDataTypeResolver.hasPrecision(nativeDataType);
			} // method get
		} // property DataTypePrecisionDefined

		public virtual bool DataTypeDefined
		{
			get
			{
				return nativeDataType != null;
			} // method get
		} // property DataTypeDefined

		private com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver DatabaseDataTypeResolver
		{
			get
			{
				// The cast throws InvalidCastException if the native type carries a resolver that
				// is not an IDatabaseDataTypeResolver.
				return (IDatabaseDataTypeResolver) nativeDataType.DataTypeResolver;
			} // method get
		} // property DatabaseDataTypeResolver

		/// <summary>
		/// Kept only in this field: it is not part of the named data shape, and its setter does not
		/// call modified().
		/// </summary>
		private bool isWrapped;

		public virtual string DefaultValue
		{
			get
			{
				return getDefaultValueData();
			} // method get

			set
			{
				updateDefaultValueData(value);
			} // method set
		} // property DefaultValue

		/// <summary>
		/// Codes index defaultValueTypeNames. The initial value 8 means no default, as
		/// hasDefaultValue shows.
		/// </summary>
		public virtual sbyte DefaultValueType
		{
			get
			{
				return getDefaultValueTypeData();
			} // method get

			set
			{
				updateDefaultValueTypeData(value);
			} // method set
		} // property DefaultValueType

		public virtual bool ForBitData
		{
			get
			{
				return getIsForBitDataData();
			} // method get

			set
			{
				updateIsForBitDataData(value);
			} // method set
		} // property ForBitData

		public virtual string Language
		{
			get
			{
				return getLanguageData();
			} // method get

			set
			{
				updateLanguageData(value);
			} // method set
		} // property Language

		public virtual string ProcType
		{
			get
			{
				return getProcTypeData();
			} // method get

			set
			{
				updateProcTypeData(value);
			} // method set
		} // property ProcType

		/// <summary>
		/// Read-only here; change it through setAsDeterministic, setAsDeterministic(bool) or
		/// setAsNonDeterministic.
		/// </summary>
		public virtual bool Deterministic
		{
			get
			{
				return getIsDeterministicData();
			} // method get
		} // property Deterministic

		public virtual bool NotDeterministic
		{
			get
			{
				return !Deterministic;
			} // method get
		} // property NotDeterministic

		public virtual string ParameterStyle
		{
			get
			{
				return getParameterStyleData();
			} // method get

			set
			{
				updateParameterStyleData(value);
			} // method set
		} // property ParameterStyle

		/// <summary>
		/// Read-only here; change it through setAsReturnedNull, setAsReturnedNull(bool) or
		/// setAsNonReturnedNull.
		/// </summary>
		public virtual bool ReturnedNull
		{
			get
			{
				return getReturnedNullData();
			} // method get
		} // property ReturnedNull

		public virtual bool NotReturnedNull
		{
			get
			{
				return !ReturnedNull;
			} // method get
		} // property NotReturnedNull

		public virtual bool IsWrapped
		{
			get
			{
				return isWrapped;
			} // method get

			set
			{
				isWrapped = value;
			} // method set
		} // property IsWrapped

		public virtual string ActionBody
		{
			get
			{
				return getActionBodyData();
			} // method get

			set
			{
				updateActionBodyData(value);
			} // method set
		} // property ActionBody

		public virtual string ExternalName
		{
			get
			{
				return getExternalNameData();
			} // method get

			set
			{
				updateExternalNameData(value);
			} // method set
		} // property ExternalName

		public virtual string DataTypeName
		{
			get
			{
				return DatabaseDataTypeResolver.getIdentity(nativeDataType);
			} // method get
		} // property DataTypeName

		public virtual string DataType
		{
			get
			{
				// When the database does not support a returned-type declaration constraint, only
				// the type identity is returned, the same value as DataTypeName. Otherwise the
				// resolver's full rendering of the native type is returned.
				if ( !getOwningStoredProcedurePackage().OwingSchema.OwningDatabase.getDatabaseDefinition().supportsStoredProcedureReturnedTypeDeclarationConstraint() )
					return DatabaseDataTypeResolver.getIdentity(nativeDataType);
				else
					return DatabaseDataTypeResolver.renderNativeDataType(nativeDataType);
			} // method get
		} // property DataType

		public override bool ShortNameElement
		{
			get
			{
				return true;
			} // method get
		} // property ShortNameElement

		/// <summary>
		/// Order matters here. The base constructor gets the static shape, then InitBlock seeds
		/// data, then the package is stored. createDefaultDataType needs that package through
		/// DataTypeResolver. The language default comes next, and the parameter style last, because
		/// it reads ProcType and Language back.
		/// </summary>
		internal StoredProcedure(string storedProcedureName, IUniqueIdentity uniqueIdentity, StoredProcedurePackage owningStoredProcedurePackage) : base(storedProcedureName, uniqueIdentity, owningStoredProcedurePackage.getDataModel(), owningStoredProcedurePackage, storedProcedureShape)
		{
			InitBlock();
			this.owningStoredProcedurePackage = owningStoredProcedurePackage;
			nativeDataType = createDefaultDataType();
			setLanguageData(new System.Text.StringBuilder(createDefaultLanguageName()).ToString(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
			// Must stay after the language line, because createDefaultParameterStyleName maps the
			// Language just stored and the ProcType seeded by InitBlock to codes.
			setParameterStyleData(new System.Text.StringBuilder(createDefaultParameterStyleName()).ToString(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		private string getActionBodyData()
		{
			// Every key string used by these helpers must match a name given to defineShape in the
			// static constructor.
			return getStringData("actionBody");
		}

		private void updateActionBodyData(string actionBody)
		{
			setStringData("actionBody", actionBody, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setActionBodyData(string actionBody, sbyte updateState)
		{
			setStringData("actionBody", actionBody, updateState);
		}

		private string getDefaultValueData()
		{
			return getStringData("defaultValue");
		}

		private void updateDefaultValueData(string defaultValue)
		{
			setStringData("defaultValue", defaultValue, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setDefaultValueData(string defaultValue, sbyte updateState)
		{
			setStringData("defaultValue", defaultValue, updateState);
		}

		private sbyte getDefaultValueTypeData()
		{
			// The only slot read through getByteData; it is defined with kind 1 in the static
			// constructor.
			return getByteData("defaultValueType");
		}

		private void updateDefaultValueTypeData(sbyte defaultValueType)
		{
			setByteData("defaultValueType", defaultValueType, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setDefaultValueTypeData(sbyte defaultValueType, sbyte updateState)
		{
			setByteData("defaultValueType", defaultValueType, updateState);
		}

		private string getExternalNameData()
		{
			return getStringData("externalName");
		}

		private void updateExternalNameData(string externalName)
		{
			setStringData("externalName", externalName, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setExternalNameData(string externalName, sbyte updateState)
		{
			setStringData("externalName", externalName, updateState);
		}

		private bool getIsDeterministicData()
		{
			// Boolean slots such as this one are defined with kind 5 and read through
			// getBooleanData.
			return getBooleanData("isDeterministic");
		}

		private void updateIsDeterministicData(bool isDeterministic)
		{
			setBooleanData("isDeterministic", isDeterministic, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setIsDeterministicData(bool isDeterministic, sbyte updateState)
		{
			setBooleanData("isDeterministic", isDeterministic, updateState);
		}

		private bool getIsForBitDataData()
		{
			return getBooleanData("isForBitData");
		}

		private void updateIsForBitDataData(bool isForBitData)
		{
			setBooleanData("isForBitData", isForBitData, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setIsForBitDataData(bool isForBitData, sbyte updateState)
		{
			setBooleanData("isForBitData", isForBitData, updateState);
		}

		private string getLanguageData()
		{
			return getStringData("language");
		}

		private void updateLanguageData(string language)
		{
			setStringData("language", language, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setLanguageData(string language, sbyte updateState)
		{
			setStringData("language", language, updateState);
		}

		private string getParameterStyleData()
		{
			return getStringData("parameterStyle");
		}

		private void updateParameterStyleData(string parameterStyle)
		{
			setStringData("parameterStyle", parameterStyle, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setParameterStyleData(string parameterStyle, sbyte updateState)
		{
			setStringData("parameterStyle", parameterStyle, updateState);
		}

		private string getProcTypeData()
		{
			return getStringData("procType");
		}

		private void updateProcTypeData(string procType)
		{
			setStringData("procType", procType, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setProcTypeData(string procType, sbyte updateState)
		{
			setStringData("procType", procType, updateState);
		}

		private string getReturnTypeData()
		{
			return getStringData("returnType");
		}

		private void updateReturnTypeData(string returnType)
		{
			setStringData("returnType", returnType, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setReturnTypeData(string returnType, sbyte updateState)
		{
			setStringData("returnType", returnType, updateState);
		}

		private bool getReturnedNullData()
		{
			return getBooleanData("returnedNull");
		}

		private void updateReturnedNullData(bool returnedNull)
		{
			setBooleanData("returnedNull", returnedNull, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setReturnedNullData(bool returnedNull, sbyte updateState)
		{
			setBooleanData("returnedNull", returnedNull, updateState);
		}

		private INativeDataType createDefaultDataType()
		{
			// The default return type is whatever the owning database's resolver produces for the
			// generic numeric type built by createGenericBitDefinedNumericDataType(16). The result
			// therefore differs from one database to another.
			IGenericDataType genericDataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(16);
			return genericDataType.resolve(DataTypeResolver);
		}

		private string createDefaultLanguageName()
		{
			// Takes entry 0 of the database's language codes and maps it to a name. An empty code
			// array throws IndexOutOfRangeException.
			return queryLanguageName(owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryLanguage()[0]);
		}

		private string createDefaultParameterStyleName()
		{
			// The codes for the current ProcType and Language come from case-insensitive lookups,
			// where unmatched names fall back to 0. Example: "Procedure" gives 0 and "SQL" gives
			// 0. The first style code allowed for (0, 0) is then mapped through
			// parameterStyleNames.
			return queryParameterStyleName(owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryParameterStyle(queryProcedureType(ProcType), queryLanguageType(Language))[0]);
		}

		public virtual bool queryCanBeDefaulted()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().canBeDefaulted(nativeDataType);
		}

		public virtual bool queryCanBeForBitData()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().canBeBitData(nativeDataType);
		}

		public virtual bool queryIsLengthConfigurable()
		{
			// True only when the type allows it and the database also supports parameter
			// declaration constraints. A type with configurable length on a database without that
			// support gives false. The precision and scale checks below work the same way.
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().isLengthConfigurable(nativeDataType) && owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterDeclarationConstraint();
		}

		public virtual bool queryIsPrecisionConfigurable()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().isPrecisionConfigurable(nativeDataType) && owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterDeclarationConstraint();
		}

		public virtual bool queryIsScaleConfigurable()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().isScaleConfigurable(nativeDataType) && owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterDeclarationConstraint();
		}

		public virtual int queryMaximumLength()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxLength(nativeDataType);
		}

		public virtual int queryMaximumPrecision()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxPrecision(nativeDataType);
		}

		public virtual int queryMaximumScale()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxScale(nativeDataType);
		}

		public virtual bool querySupportsStoredProcedureDetermininstic()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureDetermininstic();
		}

		public virtual bool querySupportsStoredProcedureReturnedNull()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureReturnedNull();
		}

		public virtual bool querySupportsStoredProcedureParameterInitValue()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterInitValue();
		}

		public virtual bool querySupportsStoredProcedureParameterStyle()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureParameterStyle();
		}

		public virtual bool querySupportsStoredProcedureReturnType()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureReturnType();
		}

		public virtual bool querySupportsStoredProcedureNullInputAction()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureNullInputAction();
		}

		public virtual bool querySupportsStoredProcedureReturnedTypeDeclarationConstraint()
		{
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().supportsStoredProcedureReturnedTypeDeclarationConstraint();
		}

		public override bool canChangeNameTo(string newName)
		{
			// Rejects only names the package already holds; name length and short names are
			// checked elsewhere.
			return !owningStoredProcedurePackage.containsStoredProcedure(newName);
		}

		public override void nameChange(string originalName, string newName)
		{
			// The package is told first so that its name map is rekeyed from originalName to
			// newName; only then is this element marked modified.
			owningStoredProcedurePackage.storedProcedureNameChange(originalName, newName);
			modified();
		}

		internal virtual void storedProcedureParameterNameChange(string originalName, string newName)
		{
			// Moves the map entry from the old name to the new one. No modified() call is made
			// here.
			storedProcedureParameters.changeKey(originalName, newName);
		}

		public virtual IStoredProcedureParameter addStoredProcedureParameter()
		{
			// The generated name then goes through the two-argument overload, which supplies
			// VoidUniqueIdentity.
			return addStoredProcedureParameter(createStoredProcedureParameterName());
		}

		public virtual IStoredProcedureParameter addStoredProcedureParameter(string storedProcedureParameterName)
		{
			return addStoredProcedureParameter(storedProcedureParameterName, this.VoidUniqueIdentity);
		}

		public virtual IStoredProcedureParameter addStoredProcedureParameter(string storedProcedureParameterName, IUniqueIdentity uniqueIdentity)
		{
			// The map receives a StoredProcedureParameterFactory, not a parameter. The parameter
			// itself is built in createStoredProcedureParameter when the factory's
			// createStateGraphVertex runs. The caller gets whatever put returns.
			return storedProcedureParameters.put(storedProcedureParameterName, new StoredProcedureParameterFactory(storedProcedureParameterName, uniqueIdentity, this));
		}

		public virtual IStoredProcedureParameter getStoredProcedureParameter(string storedProcedureParameterName)
		{
			return storedProcedureParameters.get_Renamed(storedProcedureParameterName);
		}

		public virtual IStoredProcedureParameter removeStoredProcedureParameter(string storedProcedureParameterName)
		{
			// modified() is called before the removal, whether or not the name is present.
			modified();
			return storedProcedureParameters.remove(storedProcedureParameterName);
		}

		public virtual bool containsStoredProcedureParameter(string storedProcedureParameterName)
		{
			return storedProcedureParameters.containsKey(storedProcedureParameterName);
		}

		public virtual void enumerateStoredProcedureParameters(IStoredProcedureParameterConsumer storedProcedureParameterConsumer)
		{
			storedProcedureParameters.enumerateExistent(storedProcedureParameterConsumer);
		}

		public virtual string createStoredProcedureParameterName()
		{
			// Asks the database identifier definition for candidates derived from this procedure's
			// name. It retries while a parameter already uses the candidate, so the loop ends only
			// once the generator yields an unused name.
			string storedProcedureParameterName;
			do
			{
				storedProcedureParameterName = owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createStoredProcedureParameterIdentifier(getName());
			}
			while (containsStoredProcedureParameter(storedProcedureParameterName));
			return storedProcedureParameterName;
		}

		private StoredProcedureParameter createStoredProcedureParameter(string storedProcedureParameterName, IUniqueIdentity uniqueIdentity)
		{
			// The element is marked modified each time a parameter vertex is built. The ordinal
			// comes from queryNextAvailableOrdinalPosition at that moment, so positions follow the
			// order in which vertices are created.
			modified();
			return new StoredProcedureParameter(storedProcedureParameterName, uniqueIdentity, this, storedProcedureParameters.queryNextAvailableOrdinalPosition());
		}

		private StoredProcedureParameterHashMap createStoredProcedureParameterHashMap()
		{
			return new StoredProcedureParameterHashMap();
		}

		/// <summary>
		/// Captures name, identity and owning procedure, so the map can build the parameter later
		/// through IStateGraphVertexFactory.
		/// </summary>
		public class StoredProcedureParameterFactory : IStateGraphVertexFactory
		{
			private string storedProcedureParameterName;
			private IUniqueIdentity uniqueIdentity;
			private StoredProcedure enclosingInstance;
			public StoredProcedureParameterFactory(string storedProcedureParameterName, IUniqueIdentity uniqueIdentity, StoredProcedure enclosingInstance)
			{
				InitBlock(storedProcedureParameterName, uniqueIdentity, enclosingInstance);
			} // constructor

			private void InitBlock(string storedProcedureParameterName, IUniqueIdentity uniqueIdentity, StoredProcedure enclosingInstance)
			{
				this.storedProcedureParameterName = storedProcedureParameterName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			} // method InitBlock

			public StoredProcedure Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				} // method get
			} // property Enclosing_Instance

			public virtual StateGraphVertex createStateGraphVertex()
			{
				// Calls the owning procedure's private creation method, which a nested class may
				// access.
				return Enclosing_Instance.createStoredProcedureParameter(storedProcedureParameterName, uniqueIdentity);
			} // method createStateGraphVertex
		} // class StoredProcedureParameterFactory

		/// <summary>
		/// Writes through updateIsDeterministicData, so the flag is stored with UPDATE_STATE. The
		/// argument-free variants pass true or false.
		/// </summary>
		public virtual void setAsDeterministic(bool isDeterministic)
		{
			updateIsDeterministicData(isDeterministic);
		}

		public virtual void setAsDeterministic()
		{
			setAsDeterministic(true);
		}

		public virtual void setAsNonDeterministic()
		{
			setAsDeterministic(false);
		}

		/// <summary>
		/// Writes through updateReturnedNullData with UPDATE_STATE. The argument-free variants
		/// below pass true or false.
		/// </summary>
		public virtual void setAsReturnedNull(bool returnedNull)
		{
			updateReturnedNullData(returnedNull);
		}

		public virtual void setAsReturnedNull()
		{
			setAsReturnedNull(true);
		}

		public virtual void setAsNonReturnedNull()
		{
			setAsReturnedNull(false);
		}

		public virtual int queryMaximumActionBodyLength()
		{
			// The limit comes from the database definition; the ActionBody setter does not compare
			// against it.
			return owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryStoredProcedureMaxActionBodyLength();
		}

		public IStoredProcedurePackage getOwningStoredProcedurePackage()
		{
			return owningStoredProcedurePackage;
		}

		public virtual string rename()
		{
			try
			{
				// If setName throws ElementNamespaceConflictException, modified() is skipped and
				// the exception is swallowed. The method still returns the current name, so a
				// caller can compare the result with the old name to tell whether anything
				// changed.
				setName(owningStoredProcedurePackage.createStoredProcedureName());
				modified();
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}

		public virtual void removeFromStoredProcedurePackage()
		{
			owningStoredProcedurePackage.removeStoredProcedure(getName());
		}

		public virtual string queryDefaultValueTypeName(sbyte defaultValueType)
		{
			// Direct array lookup: code 8 gives "No Default Value" and 9 gives "NULL". Codes
			// outside 0 to 9, negative sbyte values included, throw IndexOutOfRangeException.
			return defaultValueTypeNames[defaultValueType];
		}

		public virtual System.String[] queryAvailableDefaultValueTypeNames()
		{
			// Gets the codes allowed for the current NativeDataType and maps them to names in the
			// same order. Example: codes {8, 9} give {"No Default Value", "NULL"}.
			sbyte[] availableDefaultValueTypes = owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryDefaultValueType(NativeDataType);
			string[] availableDefaultValueTypeNames = new string[availableDefaultValueTypes.Length];
			for (int index = 0; index < availableDefaultValueTypeNames.Length; index++)
				availableDefaultValueTypeNames[index] = queryDefaultValueTypeName(availableDefaultValueTypes[index]);
			return availableDefaultValueTypeNames;
		}

		public virtual System.String[] queryAvailableDataTypes()
		{
			// Lists every rendering the owning database's resolver can resolve, regardless of the
			// current type.
			return DataTypeResolver.ResolvableDataTypeRenderings;
		}

		public virtual string queryProcedureTypeName(sbyte procedureType)
		{
			return defaultProcedureTypeNames[procedureType];
		}

		public virtual System.String[] queryAvailableProcedureTypeNames()
		{
			// Each code from the database definition becomes its name in order, for example {0, 1}
			// gives {"Procedure", "Function"}.
			sbyte[] availableProcedureTypes = owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryProcType();
			string[] availableProcedureTypeNames = new string[availableProcedureTypes.Length];
			for (int index = 0; index < availableProcedureTypeNames.Length; index++)
				availableProcedureTypeNames[index] = queryProcedureTypeName(availableProcedureTypes[index]);
			return availableProcedureTypeNames;
		}

		public virtual string queryLanguageName(sbyte languageName)
		{
			return languageNames[languageName];
		}

		public virtual System.String[] queryAvailableLanguageNames()
		{
			sbyte[] availableLanguageTypes = owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryLanguage();
			string[] availableLanguageTypeNames = new string[availableLanguageTypes.Length];
			for (int index = 0; index < availableLanguageTypeNames.Length; index++)
				availableLanguageTypeNames[index] = queryLanguageName(availableLanguageTypes[index]);
			return availableLanguageTypeNames;
		}

		public virtual string queryParameterStyleName(sbyte parameterStyleName)
		{
			return parameterStyleNames[parameterStyleName];
		}

		public virtual System.String[] queryAvailableParameterStyleNameNames()
		{
			// Depends on the current ProcType and Language, so the result changes after either one
			// is set.
			sbyte[] availableParameterStyleNames = owningStoredProcedurePackage.owningSchema.owningDatabase.getDatabaseDefinition().queryParameterStyle(queryProcedureType(ProcType), queryLanguageType(Language));
			string[] availableParameterStyleNameNames = new string[availableParameterStyleNames.Length];
			for (int index = 0; index < availableParameterStyleNameNames.Length; index++)
				availableParameterStyleNameNames[index] = queryParameterStyleName(availableParameterStyleNames[index]);
			return availableParameterStyleNameNames;
		}

		private sbyte queryProcedureType(string procedureTypeName)
		{
			// Compares both upper-cased, so "function" and "FUNCTION" both give 1. An unknown name
			// returns 0, the same as "Procedure". A null name throws NullReferenceException at
			// ToUpper.
			for (int index = 0; index < 2; index++)
				if (procedureTypeName.ToUpper().Equals(queryProcedureTypeName((sbyte) index).ToUpper()))
					return (sbyte) index;
			return 0;
		}

		private sbyte queryLanguageType(string languageTypeName)
		{
			// Same scheme over the seven language names: "java" gives 1, and an unknown name
			// returns 0, which cannot be told apart from "SQL".
			for (int index = 0; index < 7; index++)
				if (languageTypeName.ToUpper().Equals(queryLanguageName((sbyte) index).ToUpper()))
					return (sbyte) index;
			return 0;
		}

		public virtual string queryReturnTypeName(sbyte returnType)
		{
			// Only code 0 ("Void") has an entry; any other code throws IndexOutOfRangeException.
			return returnTypeNames[returnType];
		}

		public virtual bool hasDefaultValue()
		{
			// True for every code except 8, including 9 ("NULL"), which counts as having a
			// default.
			return DefaultValueType != 8;
		}

		public virtual bool hasNoDefaultValue()
		{
			return !hasDefaultValue();
		}

		public virtual bool swap(string firstParameterName, string secondParameterName)
		{
			// Both parameters are looked up by name, then the first exchanges ordinal positions
			// with the second. The method returns true whenever swapOrdinalPositionWith returns;
			// neither lookup result is checked first.
			IStoredProcedureParameter firstParameter = (IStoredProcedureParameter) getStoredProcedureParameter(firstParameterName);
			IStoredProcedureParameter secondParameter = (IStoredProcedureParameter) getStoredProcedureParameter(secondParameterName);
			firstParameter.swapOrdinalPositionWith(secondParameter);
			modified();
			return true;
		}

		public override void acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit((IStoredProcedure) this);
		}

		public override void accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			// When acceptVisitor() is false, nothing is visited, not even the parameters.
			if ( acceptVisitor() )
			{
				// Parameters go first in ordinal order and then the procedure itself, so a
				// dependent-first visitor sees each parameter before the element that owns it.
				storedProcedureParameters.enumerateAccordingordinalPosition(new AnonymousClassIStoredProcedureParameterConsumer(dataModelVisitor, this));
				((IDataModelVisitor) dataModelVisitor).visit((IStoredProcedure) this);
			}
		}

		/// <summary>
		/// Adapter that lets the parameter map's enumeration feed each parameter to a visitor
		/// captured at construction.
		/// </summary>
		private class AnonymousClassIStoredProcedureParameterConsumer : IStoredProcedureParameterConsumer
		{
			private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor;
			private StoredProcedure enclosingInstance;
			public AnonymousClassIStoredProcedureParameterConsumer(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, StoredProcedure enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			} // constructor

			private void InitBlock(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, StoredProcedure enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			} // method InitBlock

			public StoredProcedure Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				} // method get
			} // property Enclosing_Instance

			public virtual void consumeStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter)
			{
				((IDataModelVisitorAcceptor) storedProcedureParameter).accept(dataModelVisitor);
			} // method consumeStoredProcedureParameter
		} // class AnonymousClassIStoredProcedureParameterConsumer

		internal override bool queryThisNameLengthValid(string name)
		{
			// The limit is the owning database's MaxLength. A name exactly that long passes; with
			// MaxLength 18, a 20-character name gives false.
			int len = owningStoredProcedurePackage.owningSchema.owningDatabase.MaxLength;
			return (name.Length <= len);
		}

		internal override bool canChangeShortennameTo(string shortname)
		{
			NameHashMap shortNameMap = owningStoredProcedurePackage.ShortenNameMap;
			// Free only when the package's short-name map does not already hold the key; the check
			// is made per package.
			return !(shortNameMap.containsKey(shortname));
		}

		internal override bool removeSQLNameFromNameMap()
		{
			NameHashMap shortNameMap = owningStoredProcedurePackage.ShortenNameMap;
			// Removes this element's current ShortenName. It reports true when the map returned a
			// non-null value and false when nothing was stored under that key.
			string name = shortNameMap.remove(ShortenName);
			return !(name == null);
		}

		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			// Writes to no map and reports success for every input.
			return true;
		}

		/// <summary>
		/// Fills the lookup tables and builds the shape once for the type, before any instance uses
		/// them.
		/// </summary>
		static StoredProcedure()
		{
			{
				defaultValueTypeNames[0] = "CURRENT_DATE";
				defaultValueTypeNames[1] = "UID";
				defaultValueTypeNames[2] = "CURRENT_PATH";
				defaultValueTypeNames[3] = "CURRENT_TIMESTAMP";
				defaultValueTypeNames[4] = "CURRENT_TIME";
				defaultValueTypeNames[5] = "CURRENT_USER";
				defaultValueTypeNames[6] = "<expression>";
				// Slots 8 and 7 are assigned out of order, but all ten slots 0 to 9 end up filled.
				defaultValueTypeNames[8] = "No Default Value";
				defaultValueTypeNames[7] = "<literal>";
				defaultValueTypeNames[9] = "NULL";
			}
			{
				defaultProcedureTypeNames[0] = "Procedure";
				defaultProcedureTypeNames[1] = "Function";
			}
			{
				languageNames[0] = "SQL";
				languageNames[1] = "Java";
				languageNames[2] = "C";
				languageNames[3] = "OLE";
				languageNames[4] = "Assemble";
				languageNames[5] = "Cobol";
				languageNames[6] = "PLI";
			}
			{
				parameterStyleNames[0] = "DB2SQL";
				parameterStyleNames[1] = "GENERAL";
				// Slots 3 and 2 are assigned out of order; all six slots 0 to 5 are still filled.
				parameterStyleNames[3] = "DB2GENRL";
				parameterStyleNames[2] = "GENERAL_WITH_NULLS";
				parameterStyleNames[4] = "DB2DARI";
				parameterStyleNames[5] = "Java";
			}
			{
				returnTypeNames[0] = "Void";
			}
			// Created with room for 11 slots, matching the eleven defineShape calls below.
			storedProcedureShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(11);
			{
				IOrderedNamedDataCollectionShapeDesigner storedProcedureShapeDesigner = (IOrderedNamedDataCollectionShapeDesigner) storedProcedureShape;
				// Kind 0 slots are read here with getStringData, kind 1 with getByteData and kind
				// 5 with getBooleanData. Each key must match the helper keys character for
				// character.
				storedProcedureShapeDesigner.defineShape("actionBody", 0);
				storedProcedureShapeDesigner.defineShape("defaultValue", 0);
				storedProcedureShapeDesigner.defineShape("defaultValueType", 1);
				storedProcedureShapeDesigner.defineShape("externalName", 0);
				storedProcedureShapeDesigner.defineShape("isDeterministic", 5);
				storedProcedureShapeDesigner.defineShape("isForBitData", 5);
				storedProcedureShapeDesigner.defineShape("language", 0);
				storedProcedureShapeDesigner.defineShape("parameterStyle", 0);
				storedProcedureShapeDesigner.defineShape("procType", 0);
				storedProcedureShapeDesigner.defineShape("returnType", 0);
				storedProcedureShapeDesigner.defineShape("returnedNull", 5);
			}
		}
	}
}
