/*
 * Models a database domain as a vertex in the data model graph. Most column-type properties, such
 * as nullability, defaults, size, precision, scale and bit data, are read and written through a
 * ColumnDomainDataType object. The unique flag, persist-to-server flag and void domain name live
 * in named data slots whose layout the static shape fixes. The owning DomainPackage supplies the
 * type resolver and the database definition, and renames and removals go through it. Check
 * constraints sit in a name-keyed ValueConstraintHashMap, and dependent-first visitors reach them
 * before the domain.
 */
using System;

using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class Domain:AbstractDataModelElement, IDomain
	{
		/// <summary>
		/// This and the other DataType* properties pass straight through to columnDomainDataType,
		/// so they follow whatever native type it currently wraps.
		/// </summary>
		public virtual bool DataTypeScaleDefined
		{
			get
			{
				return columnDomainDataType.DataTypeScaleDefined;
			}
			
		}
		public virtual ColumnDomainDataType ColumnDomainDataType
		{
			get
			{
				return columnDomainDataType;
			}
			
		}
		/// <summary>
		/// Read from the voidDomainName slot, which this class writes only in the public
		/// constructor; it is separate from the element name returned by getName().
		/// </summary>
		public virtual string VoidDomainName
		{
			get
			{
				return getVoidDomainNameData();
			}
			
		}
		/// <summary>
		/// The public constructor does not assign owningDomainPackage; only the internal
		/// constructor does.
		/// </summary>
		public virtual IDomainPackage OwingDomainPackage
		{
			get
			{
				return owningDomainPackage;
			}
			
		}
		public virtual bool DataTypeDefined
		{
			get
			{
				return columnDomainDataType.DataTypeDefined;
			}
			
		}
		/// <summary>
		/// Stored in the isUnique slot; the setter writes with UPDATE_STATE, unlike the
		/// INITIALIZE_VALUE writes made during construction.
		/// </summary>
		public virtual bool Unique
		{
			get
			{
				return getIsUniqueData();
			}
			
			set
			{
				updateIsUniqueData(value);
			}
			
		}
		public virtual string DataTypeName
		{
			get
			{
				return columnDomainDataType.DataTypeName;
			}
			
		}
		public virtual bool DataTypePrecisionDefined
		{
			get
			{
				return columnDomainDataType.DataTypePrecisionDefined;
			}
			
		}
		public virtual bool DataTypeSizeDefined
		{
			get
			{
				return columnDomainDataType.DataTypeSizeDefined;
			}
			
		}
		public virtual string DataType
		{
			get
			{
				return columnDomainDataType.DataType;
			}
			
		}
		/// <summary>
		/// A domain is never derived, so the &amp;&amp; NotDerived terms in the key-constraint
		/// queries never change their result.
		/// </summary>
		public virtual bool NotDerived
		{
			get
			{
				return true;
			}
			
		}
		/// <summary>
		/// Comes from the owning package, so owningDomainPackage must be set before anything here
		/// resolves a type.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.IDataTypeResolver DataTypeResolver
		{
			get
			{
				return owningDomainPackage.DatabaseDataTypeResolver;
			}
			
		}
		public virtual bool Nullable
		{
			get
			{
				return columnDomainDataType.Nullable;
			}
			
			set
			{
				columnDomainDataType.Nullable = value;
			}
			
		}
		public virtual INativeDataType NativeDataType
		{
			get
			{
				return columnDomainDataType.NativeDataType;
			}
			
			// modified() runs before the swap, then a new ColumnDomainDataType wrapping the given
			// type replaces the old one. This path calls updateNativeDataTypeAttributes, while
			// construction calls initializeNativeDataTypeAttributes.
			set
			{
				modified();
				columnDomainDataType = createColumnDomainDataType(value, this);
				columnDomainDataType.updateNativeDataTypeAttributes();
			}
			
		}
		/// <summary>
		/// Holds a code that indexes defaultValueTypeNames; code 8 is the entry named No Default
		/// Value, which hasDefaultValue tests for.
		/// </summary>
		public virtual sbyte DefaultValueType
		{
			get
			{
				return columnDomainDataType.DefaultValueType;
			}
			
			set
			{
				// Like Nullable and DefaultValue, a changed value marks the domain modified.
				columnDomainDataType.DefaultValueType = value;
			}
			
		}
		public virtual string DefaultValue
		{
			get
			{
				return columnDomainDataType.DefaultValue;
			}
			
			set
			{
				columnDomainDataType.DefaultValue = value;
			}
			
		}
		public virtual int DataTypeSize
		{
			get
			{
				return columnDomainDataType.DataTypeSize;
			}
			
		}
		public virtual int DataTypePrecision
		{
			get
			{
				return columnDomainDataType.DataTypePrecision;
			}
			
		}
		public virtual int DataTypeScale
		{
			get
			{
				return columnDomainDataType.DataTypeScale;
			}
			
		}
		public virtual bool ForBitData
		{
			get
			{
				return columnDomainDataType.ForBitData;
			}
			
			set
			{
				columnDomainDataType.ForBitData = value;
			}
			
		}
		
		/// <summary>
		/// Internal, and in this class set only by the internal constructor.
		/// </summary>
		internal DomainPackage owningDomainPackage;
		/// <summary>
		/// Value constraints keyed by constraint name; InitBlock creates the map before either
		/// constructor body does anything else.
		/// </summary>
		private ValueConstraintHashMap valueConstraints;
		private ColumnDomainDataType columnDomainDataType;
		private INativeDataType nativeDataType;
		/// <summary>
		/// Slot layout shared by every Domain; the static constructor builds it, and both
		/// constructors pass it to the base.
		/// </summary>
		private static IOrderedNamedDataCollectionShape domainShape;
		/// <summary>
		/// Both constructors call this first; PersistToServer starts false and is written with
		/// INITIALIZE_VALUE rather than UPDATE_STATE.
		/// </summary>
		private void  InitBlock()
		{
			valueConstraints = CreateValueConstraintHashMap();
			setPersistToServerData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		
		/// <summary>
		/// The base call reads owningDomainPackage.getDataModel(), so a null package fails before
		/// the body runs. The package field must be assigned before
		/// createDefaultColumnDomainDataType, because that resolves the default type through
		/// DataTypeResolver, which reads owningDomainPackage.
		/// </summary>
		internal Domain(System.String domainName, IUniqueIdentity uniqueIdentity, DomainPackage owningDomainPackage):base(domainName, uniqueIdentity, owningDomainPackage.getDataModel(), owningDomainPackage, domainShape)
		{
			InitBlock();
			this.owningDomainPackage = owningDomainPackage;
			columnDomainDataType = createDefaultColumnDomainDataType();
			columnDomainDataType.initializeNativeDataTypeAttributes();
		}

		/// <summary>
		/// Ten names indexed by default value type code, filled by the static constructor.
		/// </summary>
		private static readonly System.String[] defaultValueTypeNames;
		/// <summary>
		/// Unlike the internal constructor, this one assigns neither owningDomainPackage nor
		/// columnDomainDataType; it records the name in the voidDomainName slot instead.
		/// </summary>
		public Domain(System.String domainName, DataModel owningDataModel):base(domainName, owningDataModel, domainShape)
		{
			InitBlock();
			setVoidDomainNameData(domainName, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		
		public virtual bool PersistToServer()
		{
			return getPersistToServerData();
		}
		
		public virtual void  setPersistToServer(bool persistToServer)
		{
			updatePersistToServerData(persistToServer);
		}
		
		/// <summary>
		/// Each get/update/set trio below wraps one named slot: update* writes with UPDATE_STATE,
		/// and set* takes the state from the caller, as construction does with INITIALIZE_VALUE.
		/// </summary>
		private bool getPersistToServerData()
		{
			return getBooleanData("PersistToServer");
		}
		
		private void  updatePersistToServerData(bool persistToServer)
		{
			setBooleanData("PersistToServer", persistToServer, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setPersistToServerData(bool persistToServer, sbyte updateState)
		{
			setBooleanData("PersistToServer", persistToServer, updateState);
		}
		
		private bool getIsUniqueData()
		{
			return getBooleanData("isUnique");
		}
		
		private void  updateIsUniqueData(bool isUnique)
		{
			setBooleanData("isUnique", isUnique, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsUniqueData(bool isUnique, sbyte updateState)
		{
			setBooleanData("isUnique", isUnique, updateState);
		}
		
		private System.String getVoidDomainNameData()
		{
			return getStringData("voidDomainName");
		}
		
		private void  updateVoidDomainNameData(System.String voidDomainName)
		{
			setStringData("voidDomainName", voidDomainName, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setVoidDomainNameData(System.String voidDomainName, sbyte updateState)
		{
			setStringData("voidDomainName", voidDomainName, updateState);
		}
		
		/// <summary>
		/// Refuses a name only when the owning package already holds a domain under it; this
		/// override checks no other rule.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return !(owningDomainPackage.containsDomain(newName));
		}
		
		/// <summary>
		/// Passes the old and new names to the owning package so it can act on the rename.
		/// </summary>
		public override void  nameChange(System.String originalName, System.String newName)
		{
			owningDomainPackage.domainNameChange(originalName, newName);
		}
		
		/// <summary>
		/// Takes a name generated by the package. If setName throws
		/// ElementNamespaceConflictException, the exception is swallowed and the method returns
		/// whatever name getName() then reports.
		/// </summary>
		public virtual System.String rename()
		{
			try
			{
				setName(owningDomainPackage.createDomainName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}
		
		/// <summary>
		/// Removes by current name, so it acts on whatever domain the package holds under that
		/// name.
		/// </summary>
		public virtual void  removeFromDomainPackage()
		{
			owningDomainPackage.removeDomain(getName());
		}
		
		/// <summary>
		/// The default is a 16-bit numeric generic type, resolved into a native database type
		/// through the owning package's resolver.
		/// </summary>
		private ColumnDomainDataType createDefaultColumnDomainDataType()
		{
			IGenericDataType defaultGenericDataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(16);
			return createColumnDomainDataType(defaultGenericDataType.resolve(DataTypeResolver), this);
		}
		
		private ColumnDomainDataType createColumnDomainDataType(INativeDataType nativeDataType, Domain domain)
		{
			return new ColumnDomainDataType(nativeDataType, this);
		}
		
		/// <summary>
		/// Rekeys the constraint map from originalName to newName.
		/// </summary>
		public virtual void  valueConstraintNameChange(System.String originalName, System.String newName)
		{
			valueConstraints.changeKey(originalName, newName);
		}
		
		public virtual ICheckConstraint addCheckConstraint()
		{
			return addCheckConstraint(createCheckConstraintName());
		}
		
		/// <summary>
		/// Each pass builds a fresh identifier definition from the model's
		/// IdentifierDefinitionState and asks for a constraint identifier based on the domain name.
		/// It repeats while that name is already a key in valueConstraints, so the loop ends only
		/// when the generator yields an unused name.
		/// </summary>
		private System.String createCheckConstraintName()
		{
			System.String checkConstraintName;
            do
            {
                checkConstraintName = IdentifierDefinitionFactory.createDefaultIdentifierDefinition(getOwningDataModel().IdentifierDefinitionState).createConstraintIdentifier(getName());
            }
            while (containsCheckConstraint(checkConstraintName));
			return checkConstraintName;
		}
		
		/// <summary>
		/// Falls back to the element's VoidUniqueIdentity when the caller supplies no identity.
		/// </summary>
		public virtual ICheckConstraint addCheckConstraint(System.String checkConstraintName)
		{
			return addCheckConstraint(checkConstraintName, this.VoidUniqueIdentity);
		}
		
		/// <summary>
		/// Gives the map a factory rather than a built constraint; the CheckConstraint is
		/// constructed only when the factory's createStateGraphVertex is called. The returned
		/// vertex is cast to ICheckConstraint.
		/// </summary>
		public virtual ICheckConstraint addCheckConstraint(System.String checkConstraintName, IUniqueIdentity uniqueIdentity)
		{
			return (ICheckConstraint) valueConstraints.put(checkConstraintName, new CheckConstraintFactory(checkConstraintName, uniqueIdentity, this));
		}
		
		/// <summary>
		/// Captures the name, the identity and the owning domain, so a check constraint can later
		/// be created through the domain's private createCheckConstraint.
		/// </summary>
		public class CheckConstraintFactory:IStateGraphVertexFactory
		{
			public Domain Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			private System.String checkConstraintName;
			private IUniqueIdentity uniqueIdentity;
			private Domain enclosingInstance;
			public CheckConstraintFactory(System.String checkConstraintName, IUniqueIdentity uniqueIdentity, Domain enclosingInstance)
			{
				InitBlock(checkConstraintName, uniqueIdentity, enclosingInstance);
			}
			
			private void  InitBlock(System.String checkConstraintName, IUniqueIdentity uniqueIdentity, Domain enclosingInstance)
			{
				this.checkConstraintName = checkConstraintName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}

            public virtual StateGraphVertex createStateGraphVertex()
            {
                return Enclosing_Instance.createCheckConstraint(checkConstraintName, uniqueIdentity);
            }

		}
		
		public virtual ICheckConstraint getCheckConstraint(System.String checkConstraintName)
		{
			return (ICheckConstraint) valueConstraints.get_Renamed(checkConstraintName);
		}
		
		/// <summary>
		/// Looks up by the interface's name and returns the internal ValueConstraint type.
		/// </summary>
		internal virtual ValueConstraint getValueConstraint(IValueConstraint valueConstraintInterface)
		{
			return valueConstraints.get_Renamed(valueConstraintInterface.getName());
		}
		
		public virtual IValueConstraint getValueConstraint(System.String valueConstraintName)
		{
			return valueConstraints.get_Renamed(valueConstraintName);
		}
		
		/// <summary>
		/// If the constraint stored under that name is not an ICheckConstraint, the cast throws
		/// InvalidCastException.
		/// </summary>
		public virtual ICheckConstraint removeCheckConstraint(System.String checkConstraintName)
		{
			return (ICheckConstraint) valueConstraints.remove(checkConstraintName);
		}
		
		public virtual IValueConstraint removeValueConstraint(System.String valueConstraintName)
		{
			return valueConstraints.remove(valueConstraintName);
		}
		
		/// <summary>
		/// Tests the key against the whole value-constraint map, and createCheckConstraintName
		/// relies on this to skip taken names.
		/// </summary>
		public virtual bool containsCheckConstraint(System.String checkConstraintName)
		{
			return valueConstraints.containsKey(checkConstraintName);
		}
		
		private CheckConstraint createCheckConstraint(System.String checkConstraintName, IUniqueIdentity uniqueIdentity)
		{
			return new CheckConstraint(checkConstraintName, uniqueIdentity, this);
		}
		
		private ValueConstraintHashMap CreateValueConstraintHashMap()
		{
			return new ValueConstraintHashMap();
		}
		
		/// <summary>
		/// Walks with enumerateExistent, whereas accept walks the same map with enumerate.
		/// </summary>
		public virtual void  enumerateValueConstraints(IValueConstraintConsumer valueConstraintConsumer)
		{
			valueConstraints.enumerateExistent(valueConstraintConsumer);
		}
		
		/// <summary>
		/// Example: DefaultValueType 8, the No Default Value code, gives false; any other code,
		/// including 9 (NULL), gives true.
		/// </summary>
		public virtual bool hasDefaultValue()
		{
			return !(DefaultValueType == 8);
		}
		
		public virtual bool hasNoDefaultValue()
		{
			return !(hasDefaultValue());
		}
		
		/// <summary>
		/// These query* members delegate capability checks to columnDomainDataType, so their
		/// answers change with the native type.
		/// </summary>
		public virtual bool queryCanBeDefaulted()
		{
			return columnDomainDataType.queryCanBeDefaulted();
		}
		
		public virtual bool queryCanBeForBitData()
		{
			return columnDomainDataType.queryCanBeForBitData();
		}
		
		public virtual bool queryCanBeIdentityColumn()
		{
			return columnDomainDataType.queryCanBeIdentityColumn();
		}
		
		/// <summary>
		/// Requires both primary-key and unique-key eligibility, not just one of them.
		/// </summary>
		public virtual bool queryCanBeInKeyConstraint()
		{
			return queryCanBeInPrimaryKeyConstraint() && queryCanBeInUniqueKeyConstraint();
		}
		
		public virtual bool queryCanBeInPrimaryKeyConstraint()
		{
			return columnDomainDataType.queryCanBeInPrimaryKeyConstraint() && NotDerived;
		}
		
		public virtual bool queryCanBeInUniqueKeyConstraint()
		{
			return columnDomainDataType.queryCanBeInUniqueKeyConstraint() && NotDerived;
		}
		
		public virtual bool queryCanBeNullable()
		{
			return columnDomainDataType.queryCanBeNullable();
		}
		
		public virtual bool queryIsLengthConfigurable()
		{
			return columnDomainDataType.queryIsLengthConfigurable();
		}
		
		public virtual bool queryIsPrecisionConfigurable()
		{
			return columnDomainDataType.queryIsPrecisionConfigurable();
		}
		
		public virtual bool queryIsScaleConfigurable()
		{
			return columnDomainDataType.queryIsScaleConfigurable();
		}
		
		public virtual System.String[] queryAvailableDataTypes()
		{
			return DataTypeResolver.ResolvableDataTypeRenderings;
		}
		
		public virtual int queryMaximumLength()
		{
			return columnDomainDataType.queryMaximumLength();
		}
		
		public virtual int queryMaximumPrecision()
		{
			return columnDomainDataType.queryMaximumPrecision();
		}
		
		public virtual int queryMaximumScale()
		{
			return columnDomainDataType.queryMaximumScale();
		}
		
		/// <summary>
		/// Indexes the static name table directly, so a code outside 0 to 9, including a negative
		/// sbyte, throws IndexOutOfRangeException. Example: 6 gives &lt;expression&gt;.
		/// </summary>
		public virtual System.String queryDefaultValueTypeName(sbyte defaultValueType)
		{
			return (System.String) defaultValueTypeNames[defaultValueType];
		}
		
		/// <summary>
		/// Asks the database definition which default value codes the current native type allows
		/// and maps each code to its name; the local array hides the static table of the same name.
		/// Example: codes 8 and 9 give No Default Value and NULL.
		/// </summary>
		public virtual System.String[] queryAvailableDefaultValueTypeNames()
		{
			sbyte[] defaultValueTypes = owningDomainPackage.DatabaseDefinition.queryDefaultValueType(NativeDataType);
			System.String[] defaultValueTypeNames = new System.String[defaultValueTypes.Length];
			for (int counter = 0; counter < defaultValueTypeNames.Length; counter++)
				defaultValueTypeNames[counter] = queryDefaultValueTypeName(defaultValueTypes[counter]);
			return defaultValueTypeNames;
		}
		
		/// <summary>
		/// Visits only the domain, not its constraints; the visitor must also implement
		/// IDataModelVisitor, or the cast throws.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit(this);
		}
		
		/// <summary>
		/// Dependent-first order: when acceptVisitor() allows it, every constraint is visited
		/// before the domain itself.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				valueConstraints.enumerate(new AnonymousClassIValueConstraintConsumer(dataModelVisitor, this));
				((IDataModelVisitor) dataModelVisitor).visit(this);
			}
		}
		
		/// <summary>
		/// Forwards each constraint to the same visitor; each constraint must implement
		/// IDataModelVisitorAcceptor for the cast to succeed.
		/// </summary>
		private class AnonymousClassIValueConstraintConsumer:IValueConstraintConsumer
		{
			
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private Domain enclosingInstance;
            public Domain Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
			public AnonymousClassIValueConstraintConsumer(IDataModelDependentFirstVisitor dataModelVisitor, Domain enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Domain enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  consumeValueConstraint(IValueConstraint valueConstraint)
			{
				((IDataModelVisitorAcceptor) valueConstraint).accept(dataModelVisitor);
			}
		}
		
		/// <summary>
		/// These four overrides return true unconditionally. Domain names get no length check, any
		/// short name is accepted, and adding to or removing from the SQL name map reports success
		/// without doing anything here.
		/// </summary>
		internal override bool queryThisNameLengthValid(System.String name)
		{
			return true;
		}
		
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			return true;
		}
		
		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}
		
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			return true;
		}
		
		/// <summary>
		/// Runs before any Domain is constructed, so domainShape is ready when the constructors
		/// pass it to the base.
		/// </summary>
		static Domain()
		{
			{
				defaultValueTypeNames = new System.String[10];
				// Defines three own slots, isUnique, PersistToServer and voidDomainName, then
				// combines them with the column data type shape, so one vertex carries both sets
				// of slots.
				domainShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(3);
				((IOrderedNamedDataCollectionShapeDesigner) domainShape).defineShape("isUnique", 5);
				((IOrderedNamedDataCollectionShapeDesigner) domainShape).defineShape("PersistToServer", 5);
				((IOrderedNamedDataCollectionShapeDesigner) domainShape).defineShape("voidDomainName", 0);
				domainShape = ((IOrderedNamedDataCollectionShapeDesigner) domainShape).getCombinedShape(AbstractColumnDataType.ColumnDataTypeShape);
				// Every index from 0 to 9 is filled; 7 and 8 are assigned out of order, which has
				// no effect.
				defaultValueTypeNames[0] = "CURRENT_DATE";
				defaultValueTypeNames[1] = "UID";
				defaultValueTypeNames[2] = "CURRENT_PATH";
				defaultValueTypeNames[3] = "CURRENT_TIMESTAMP";
				defaultValueTypeNames[4] = "CURRENT_TIME";
				defaultValueTypeNames[5] = "CURRENT_USER";
				defaultValueTypeNames[6] = "<expression>";
				defaultValueTypeNames[8] = "No Default Value";
				defaultValueTypeNames[7] = "<literal>";
				defaultValueTypeNames[9] = "NULL";
			}
		}
	}
}
