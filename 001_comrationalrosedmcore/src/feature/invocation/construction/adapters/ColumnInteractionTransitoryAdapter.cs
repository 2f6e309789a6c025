using System;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
using IDomain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
using IDomainPackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage;
using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
using IDatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	/// <summary> Implements a transitory database model element interaction.  This class
	/// it relies on direct class access to get at the state of the data.
	/// Ideally, the class would resolve mapped package class attributes with data model
	/// package hierarchies and map to and from the persistent attribute names in order
	/// to get the data; this is the case for the persistent adapter. However, for
	/// transitory adapter, it is strictly forbidden and hence use object/state access instead.
	/// 
	/// </summary>
	/// <seealso cref="ElementInteractionTransitoryAdapter">
	/// </seealso>
	public class ColumnInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction
	{
		/// <summary>
		/// A separator constant; CorrelatedName builds the same separator from a literal instead.
		/// </summary>
		private const System.String DOT = ".";
		
		/// <summary> Get the data type interaction</summary>
		/// <returns> data type interaction</returns>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction DataTypeInteraction
		{
			get
			{
				System.String dataTypeName = Column.DataTypeName;
				com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction dataTypeInteraction = new DataTypeInteractionTransitoryAdapter(dataTypeName, Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return dataTypeInteraction;
			}
			
		}
		/// <summary> Gets the data type for the current column.  If the column is derived the
		/// column data type is based on the expression, if the column is not derived the
		/// data type is retrieved directly from the native data type object.
		/// Sets the column data type with a normal column data type.
		/// 
		/// </summary>
		public virtual System.String DataType
		{
			// For a derived column the derivation expression is returned in place of a type name.
			get
			{
				System.String dataType;
				if (Column.isDerived())
					dataType = Column.DerivationExpression;
				else
					dataType = Column.DataTypeName;
				return dataType;
			}
			
			set
			{
				IColumn column = Column;
				// Used when a length-configurable type replaces the type, so a new length type
				// starts at 1.
				int defaultLength = 1;
				// Setting the current type name again does nothing, so length and precision are
				// kept.
				if (column.DataTypeName.Equals(value))
					return;
				// Key columns need the whole table loaded before their type changes, so constraint
				// data is not missing.
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				IDatabaseDataTypeResolver resolver = column.getOwningEntity().getOwningSchema().OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(value);
				column.NativeDataType = nativeDataType;
				if (column.queryIsPrecisionConfigurable())
				{
					// A precision-configurable type is given the column's maximum precision and
					// then assigned again.
					resolver.setPrecision(nativeDataType, column.queryMaximumPrecision());
					column.NativeDataType = nativeDataType;
				}
				if (column.queryIsLengthConfigurable())
				{
					// Rebuilt from the column's now-current type name with length 1, so a
					// length-configurable type always starts at length 1.
					nativeDataType = resolver.createNativeDataType(column.DataTypeName, defaultLength);
					column.NativeDataType = nativeDataType;
				}
				// Assigning an explicit type makes the column no longer derived; the flags below
				// are then cleared wherever the new type forbids them.
				Column.setAsNotDerived();
				if (!Column.queryCanBeInPrimaryKeyConstraint())
					PrimaryKey = false;
				if (!Column.queryCanBeIdentityColumn())
					Identity = false;
				if (!Column.queryCanBeInUniqueKeyConstraint())
					UniqueKey = false;
				if (!Column.queryCanBeNullable())
					Nullable = false;
			}
			
		}
		/// <summary> Sets the computed expression for this column.  This is typically used when the
		/// data type of the column is derived.
		/// 
		/// </summary>
		public virtual System.String ComputedExpression
		{
			set
			{
				Column.setAsDerived(value);
			}
			
		}
		/// <summary> Gets or sets the ordinal position of this column. </summary>
		public virtual int Order
		{
			get
			{
				return Column.OrdinalPosition;
			}
			
			set
			{
				Column.OrdinalPosition = value;
			}
			
		}
		/// <summary> Gets or sets the type of this column. </summary>
		public virtual int ColumnType
		{
			// Encoded as 2 for derived, 4 for domain-based and 1 otherwise, with derived checked
			// first.
			get
			{
				int columnType = 0;
				if (Column.isDerived())
					columnType = 2;
				else if (Column.DomainDataType)
					columnType = 4;
				else
					columnType = 1;
				return columnType;
			}
			
			set
			{
				if (value == ColumnType)
					return;
				// Key flags are cleared when switching to derived, so the table is loaded first.
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				switch (value)
				{
					
					case 1: 
						Column.setAsNotDerived();
						break;
					
					// A derived column can hold no key or identity and must be nullable, so those
					// are cleared before the change.
					case 2: 
						PrimaryKey = false;
						Identity = false;
						UniqueKey = false;
						Nullable = true;
						Column.setAsDerived();
						// The derivation starts as the expression "0" until the user supplies one.
						ComputedExpression = "0";
						break;
					
					// Choosing a domain type only clears the derived state here; the domain itself
					// is set through DependingOnDomain.
					case 4: 
						Column.setAsNotDerived();
						break;
					}
			}
			
		}
		/// <summary> Gets or sets the value indicating if this column was created with the identity attribute.
		/// True, identity, False, not identity
		/// 
		/// </summary>
		public virtual bool Identity
		{
			get
			{
				return Column.Identity;
			}
			
			set
			{
				// Writes are ignored for derived columns.
				if (Column.isDerived())
					return;
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				try
				{
					if (value)
						Column.setAsIdentity();
					else
						Column.setAsNotIdentity();
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IdentityColumnAlreadyExistsException)
				{
					// Raised when another column already holds the identity.
					throw new InvalidOperationException(FeatureID_Fields.editingFeature, com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.IDENTITY_COLUMN_ALREADY_EXISTS);
				}
			}
			
		}
		/// <summary> Gets or sets the length of this column's data type. </summary>
		public virtual int Length
		{
			get
			{
				return Column.DataTypeSize;
			}
			
			// Builds a new native type with the current name and the given length, which replaces
			// any earlier precision or scale.
			set
			{
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				IColumn column = Column;
				System.String dataTypeName = column.DataTypeName;
				IDatabaseDataTypeResolver resolver = column.getOwningEntity().getOwningSchema().OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(dataTypeName, value);
				column.NativeDataType = nativeDataType;
			}
			
		}
		/// <summary> Gets or sets the precision of this column's native data type. </summary>
		public virtual int Precision
		{
			get
			{
				return Column.DataTypePrecision;
			}
			
			// Keeps the current scale while only the precision changes.
			set
			{
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				IColumn column = Column;
				int scale = column.DataTypeScale;
				System.String dataTypeName = column.DataTypeName;
				IDatabaseDataTypeResolver resolver = column.getOwningEntity().getOwningSchema().OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(dataTypeName, value, scale);
				column.NativeDataType = nativeDataType;
			}
			
		}
		/// <summary> Gets or sets the scale of this column's native data type. </summary>
		public virtual int Scale
		{
			get
			{
				return Column.DataTypeScale;
			}
			
			// Keeps the current precision while only the scale changes.
			set
			{
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				IColumn column = Column;
				int precision = column.DataTypePrecision;
				System.String dataTypeName = column.DataTypeName;
				IDatabaseDataTypeResolver resolver = column.getOwningEntity().getOwningSchema().OwningDatabase.getDatabaseDataTypeResolver();
				INativeDataType nativeDataType = resolver.createNativeDataType(dataTypeName, precision, value);
				column.NativeDataType = nativeDataType;
			}
			
		}
		/// <summary> Gets or sets the value indicating if this column can be null, or empty.
		/// True, nullable, False, not nullable
		/// 
		/// </summary>
		public virtual bool Nullable
		{
			get
			{
				return Column.Nullable;
			}
			
			set
			{
				// Writes are ignored for a derived column that cannot be nullable.
				if (Column.isDerived() && !Column.queryCanBeNullable())
					return;
				if (value)
					Column.setAsNullable();
				else
				{
					// A column that is not nullable cannot stay explicitly nullable, so both flags
					// are cleared together.
					Column.setAsNotNullable();
					Column.setAsNotExplicitNullable();
				}
			}
			
		}
		/// <summary> Gets or sets the value indicating if this column is explicitly nullable.
		/// True, explicit nullable, False, not explicit nullable
		/// 
		/// </summary>
		public virtual bool ExplicitNullable
		{
			get
			{
				return Column.ExplicitNullable;
			}
			
			set
			{
				if (Column.isDerived() && !Column.queryCanBeNullable())
					return;
				if (value)
				{
					// Explicit nullability implies nullability, so both flags are set.
					Column.setAsExplicitNullable();
					Column.setAsNullable();
				}
				else
					Column.setAsNotExplicitNullable();
			}
			
		}
		/// <summary> Gets or sets the kind of default value of a new, unspecified column. </summary>
		public virtual int DefaultValueType
		{
			get
			{
				return Column.DefaultValueType;
			}
			
			set
			{
				// Stored as a signed byte, so only values that fit in an sbyte keep their meaning.
				Column.DefaultValueType = (sbyte) value;
			}
			
		}
		/// <summary> Gets or sets the value to use as the default value for a new,
		/// unspecified column.
		/// 
		/// </summary>
		public virtual System.String DefaultValue
		{
			get
			{
				// These type codes stand for named defaults and return their name. Codes 6 and 7
				// return the stored literal, and any other code returns an empty string.
				sbyte[] namedDefaultValueTypes = new sbyte[]{0, 1, 2, 3, 4, 5, 9};
				int defaultValueType = DefaultValueType;
				System.String defaultValue = "";
				if (defaultValueType == 6 || defaultValueType == 7)
					defaultValue = Column.DefaultValue;
				else
				{
					foreach (sbyte namedType in namedDefaultValueTypes)
					{
						if (namedType == defaultValueType)
							defaultValue = Column.queryDefaultValueTypeName(namedType);
					}
				}
				return defaultValue;
			}
			
			set
			{
				sbyte[] namedDefaultValueTypes = new sbyte[]{0, 1, 2, 3, 4, 5, 9};
				// 8 is kept only for an empty value. Text that matches no name becomes 6, so for
				// example "42" is stored as type 6, while "" is stored as type 8.
				int defaultValueType = 8;
				foreach (sbyte namedType in namedDefaultValueTypes)
				{
					// Names are matched without regard to case. A null value throws at this point.
					if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(namedType).ToUpper()))
					{
						defaultValueType = namedType;
						break;
					}
				}
				if (defaultValueType == 8 && value.Length > 0)
					defaultValueType = 6;
				// The text is stored even when it matches a named default.
				Column.DefaultValue = value;
				DefaultValueType = defaultValueType;
			}
			
		}
		/// <summary> Gets or sets the value indicating if this Column is derived.
		/// True, derived, False, not derived
		/// 
		/// </summary>
		public virtual bool Derived
		{
			get
			{
				return Column.isDerived();
			}
			
			set
			{
				if (value)
					Column.setAsDerived();
				else
					Column.setAsNotDerived();
			}
			
		}
		/// <summary> Gets or sets the value indicating if this column is part of the primary key.
		/// True, primary key, False, not primary key
		/// 
		/// </summary>
		public virtual bool PrimaryKey
		{
			get
			{
				return Column.PartOfPrimaryKey;
			}
			
			set
			{
				// Writes are ignored for derived columns. The whole table is loaded before the key
				// changes.
				if (Column.isDerived())
					return;
				fullyLoadGraph();
				if (value)
				{
					Column.addToPrimaryKeyConstraint();
					// A column in the primary key has its explicit nullable flag cleared.
					Column.setAsNotExplicitNullable();
				}
				else
					Column.removeFromPrimaryKeyConstraint();
			}
			
		}
		/// <summary> Gets the value indicating if this column is part of a foreign key.
		/// True, foreign key, False, not foreign key
		/// 
		/// </summary>
		public virtual bool ForeignKey
		{
			get
			{
				return Column.PartOfForeignKey;
			}
			
		}
		/// <summary> Gets or sets the value indicating if this column is used as part of a
		/// unique key constraint.  For domain based columns the domain decides.
		/// True, unique key, False, not unique key
		/// 
		/// </summary>
		public virtual bool UniqueKey
		{
			get
			{
				// For a domain-based column, uniqueness is read from the domain rather than from
				// the column.
				if (Column.DomainDataType)
					return Column.DependingOnDomain.Unique;
				return Column.UniqueKey;
			}
			
			set
			{
				if (Column.isDerived())
					return;
				fullyLoadGraph();
				if (value)
					Column.addAsUniqueKeyConstraint();
				else
					Column.removeAsUniqueKeyConstraint();
			}
			
		}
		/// <summary> Gets the iteration of <code>ICheckConstraintInteractions</code>
		/// for this column.  For columns based on domains the domain's
		/// constraints are included.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator CheckConstraints
		{
			get
			{
				
				com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator checkConstraintIterator = null;
				// A domain-based column also iterates over its domain's constraints.
				if (Column.DomainDataType)
					checkConstraintIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.CheckConstraintIterator(Column, Column.DependingOnDomain, abstractModelStoreInteractionAdvisor);
				else
					checkConstraintIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.CheckConstraintIterator(Column, abstractModelStoreInteractionAdvisor);
				return checkConstraintIterator;
			}
			
		}
		/// <summary> Gets the mapped from value associated with this column.</summary>
		/// <returns> The mapping, which may originate from SQL, a Domain or a column
		/// 
		/// </returns>
		public virtual System.String MappedFrom
		{
			get
			{
				
				return Column.TraceabilityLink.SourceCachedName;
			}
			
		}
		private IColumn Column
		{
			get
			{
				// Only valid because the constructor accepts only an IColumn.
				return (IColumn) abstractDataModelElement;
			}
			
		}
		/// <summary> Gets the table </summary>
		/// <returns> table</returns>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction Table
		{
			get
			{
				// The cast assumes the owning entity is a table.
				return this.createTableInteractionTransitoryAdapter((ITable) Column.getOwningEntity());
			}
			
		}
		/// <summary> Gets or sets if the BLOB is for bit data or not </summary>
		public virtual bool ForBitData
		{
			get
			{
				return Column.ForBitData;
			}
			
			set
			{
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				Column.ForBitData = value;
			}
			
		}
		private sbyte DBMS
		{
			get
			{
				return Column.getOwningEntity().getOwningSchema().OwningDatabase.DBMS;
			}
			
		}
		private IDataModel DataModel
		{
			get
			{
				return Column.getOwningDataModel();
			}
			
		}
		/// <summary>Gets or sets the depending on domain</summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction DependingOnDomain
		{
			get
			{
				com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction domainInteraction = null;
				IDomain domain = Column.DependingOnDomain;
				if (domain != null)
					domainInteraction = new DomainInteractionTransitoryAdapter(domain, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				else
				{
					// With no domain, a void adapter is returned so callers never receive null.
					domainInteraction = new VoidDomainInteractionTransitoryAdapter(Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
					// If the column was linked to a domain that no longer exists, a log entry and
					// a warning are written. The column's data type is then reset, so the message
					// appears only once.
					if (Column.AccoiatedWithDomain)
					{
						//The domain the column depended on no longer exists.
						userInteractionConnection.writeLogMessageForModelEditingServices(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_DEPENDING_ON_DOMAIN_NOT_EXIST, new System.String[]{Column.getName()});
						userInteractionConnection.showWarningForModelEditingServices(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_DEPENDING_ON_DOMAIN_NOT_EXIST, new System.String[]{Column.getName()});
						//Null out the actual value
						Column.resetColumnDefaultDataType();
					}
				}
				return domainInteraction;
			}
			
			set
			{
				if (PrimaryKey || UniqueKey)
					fullyLoadGraph();
				// An empty domain name means no domain, so the column goes back to its default
				// data type. A non-empty name is looked up by package name and then domain name.
				if (value.getName().Length != 0)
				{
					IDomainPackage domainPackage = Column.getOwningDataModel().getDomainPackage(value.DomainPackage.getName());
					IDomain domain = domainPackage.getDomain(value.getName());
					Column.DependingOnDomain = domain;
				}
				else if (value.getName().Length == 0)
				{
					Column.resetColumnDefaultDataType(); // Resets datatype
				}
			}
			
		}
		/// <summary> Gets the correlated name for this column element</summary>
		/// <returns> the correlated name
		/// 
		/// </returns>
		public virtual System.String CorrelatedName
		{
			get
			{
				// Built as entity correlation name, a dot, then the column name, for example
				// "T1.ID". Entity must be set beforehand.
				System.Text.StringBuilder strBuf = new System.Text.StringBuilder(Entity.CorrelationName);
				strBuf.Append(".");
				strBuf.Append(Column.getName());
				return strBuf.ToString();
			}
			
		}
		/// <summary> Gets or sets the entity correlated to this element
		/// 
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction Entity
		{
			get
			{
				return entity;
			}
			
			set
			{
				entity = value;
			}
			
		}
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction entity = null;
		
		/// <summary> Constructs a column transitory adapter element.
		/// 
		/// </summary>
		/// <param name="column">The column to interact with.
		/// 
		/// </param>
		/// <param name="advisor">The model store advisor to enforce that the column
		/// interaction is valid.
		/// 
		/// </param>
		/// <param name="userInteractionConnection">The session that provides access to
		/// the user interface and the user that is interacting with the model store.
		/// All unanswered questions will be sent to the session connection.
		/// 
		/// </param>
		
		public ColumnInteractionTransitoryAdapter(IColumn column, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(column, advisor, userInteractionConnection)
		{
		}
		/// <summary> Returns a value indicating if this column supports a computed expression </summary>
		/// <returns> True or False
		/// 
		/// </returns>
		public virtual bool querySupportsComputedExpression()
		{
			// Foreign and primary key columns can never be computed, and any other column depends
			// on the database.
			if (ForeignKey)
				return false;
			else if (PrimaryKey)
				return false;
			else
				return Column.getOwningEntity().getOwningSchema().OwningDatabase.querySupportsComputedColumns();
		}
		
		// Column Order API
		
		public virtual bool swap(com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction column)
		{
			// The other column is found by name in the same owning entity.
			Column.swapOrdinalPositionWith(Column.getOwningEntity().getColumn(column.Name));
			return true;
		}
		
		// Column DataType API
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator queryAvailableDataTypes()
		{
			com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator dataTypeIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.DataTypeIterator(Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return dataTypeIterator;
		}
		/// <summary> Returns false if this column is part of the primary key,
		/// otherwise true.
		/// </summary>
		public virtual bool queryEnableNullable()
		{
			if (PrimaryKey)
				return false;
			return true;
		}
		public virtual bool queryEnableDefaultable()
		{
			return true;
		}
		public virtual bool querySupportsUniqueConstraint()
		{
			return true;
		}
		public virtual bool queryIsCandidateKey()
		{
			return true;
		}
		public virtual bool queryIsTypeChangeable()
		{
			return true;
		}
		public virtual bool queryIsConstrainable()
		{
			return true;
		}
		/// <summary> Returns the Table that this column belongs to. </summary>
		private TableInteractionTransitoryAdapter createTableInteractionTransitoryAdapter(ITable table)
		{
			return new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		public virtual int edit()
		{
			if (PrimaryKey || UniqueKey)
				fullyLoadGraph();
			// Returns 1 when the user confirms the dialog and 2 otherwise.
			if (userInteractionConnection.interact(Column).Ok)
				return 1;
			else
				return 2;
		}
		/// <summary> Nullable is not enabled for primary key columns.</summary>
		public virtual bool queryIsNullableEnabled()
		{
			return !PrimaryKey;
		}
		/// <summary> Returns true if the Column type is changeable
		/// 
		/// </summary>
		public virtual bool queryIsDataTypeChangeble()
		{

			bool isChangeable = Column.BaseDataType && Column.NotPartOfForeignKey;
			return isChangeable;

		}
		/// <summary> Returns true if the precision is changeable
		/// 
		/// </summary>
		public virtual bool queryIsPrecisionChangeable()
		{
			return Column.BaseDataType && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if the scale is changeable
		/// 
		/// </summary>
		public virtual bool queryIsScaleChangeable()
		{
			return Column.BaseDataType && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if length is changeable
		/// 
		/// </summary>
		public virtual bool queryIsLengthChangeable()
		{
			return Column.BaseDataType && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if setting this is unique constraint is allowed
		/// 
		/// </summary>
		public virtual bool queryIsUniqueConstraintChangeable()
		{
			return Column.BaseDataType && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if the For bit data is changeable
		/// 
		/// </summary>
		public virtual bool queryIsForBitDataChangeable()
		{
			return Column.BaseDataType && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if the isPrimaryKey is changeable
		/// 
		/// </summary>
		public virtual bool queryIsPrimaryKeyChangeable()
		{
			return !Column.isDerived() && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if the isNullable is changeable
		/// 
		/// </summary>
		public virtual bool queryIsNullableChangeable()
		{
			return !Column.isDerived() && !Column.PartOfForeignKey;
		}
		
		/// <summary> Returns true if explicit nullable is available in the column editor. </summary>
		public virtual bool queryIsExplicitNullVisible()
		{
			// The explicit nullable option is shown only for database type 12.
			return Column.getOwningEntity().getOwningSchema().OwningDatabase.DatabaseType == 12;
		}
		
		/// <summary> Returns false if the column's data type is ROWID, which cannot be
		/// part of a primary key, otherwise true.
		/// </summary>
		public virtual bool queryShouldPrimaryKeyEnable()
		{
			return !Column.DataType.Equals("ROWID");
		}
		/// <summary> Returns true if isIdentity is changeable
		/// 
		/// </summary>
		public virtual bool queryIsIdentityChangeable()
		{
			return Column.BaseDataType && !Column.PartOfForeignKey;
		}
		/// <summary> Returns true if setting the Default Value is allowed on this column. </summary>
		
		public virtual bool queryIsDefaultValueChangeable()
		{
			// Default is always changeable for base data types.
			return Column.BaseDataType;
		}
		/// <summary> Returns true if the domain datatype is changeable
		/// 
		/// </summary>
		public virtual bool queryIsDomainChangeable()
		{
			return Column.NotPartOfForeignKey;
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDomainIterator queryAvailableDependingOnDomains()
		{
			com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDomainIterator domainIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.DomainIterator(DBMS, DataModel, Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			// When no domains are available, a void iterator is returned instead.
			if (!domainIterator.hasMore())
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.VoidDomainIterator(Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return domainIterator;
		}
		/// <summary> Sets the name
		/// The name.
		/// 
		/// </summary>
		public override void  setName(System.String name)
		{
			// The whole table is loaded before a key column is renamed.
			if (PrimaryKey || UniqueKey)
				fullyLoadGraph();
			base.setName(name);
		}
		/// <summary> fullyLoadGraph</summary>
		private void  fullyLoadGraph()
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity entity = Column.getOwningEntity();
			if (entity.isTable())
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable) entity;
				if (!table.LoadComplete)
				{
					sbyte savedState = table.StateVal;
					System.Collections.ArrayList[] removedElementColumns = table.storeRemovedElements();
					
					System.String savedStoredName = table.StoredName;
					System.String tableName = table.getName();
					
					// When the stored name differs from the current name regardless of case, the
					// table is renamed to the stored name for the refresh, which presumably looks
					// the table up by that name. It is then renamed back afterwards.
					if (!savedStoredName.ToUpper().Equals(tableName.ToUpper()))
						createTableInteractionTransitoryAdapter(table).setName(savedStoredName);
					
					createTableInteractionTransitoryAdapter(table).refreshDataModel();
					
					if (!savedStoredName.ToUpper().Equals(tableName.ToUpper()))
						createTableInteractionTransitoryAdapter(table).setName(tableName);
					
					// Set before the state is restored, so later edits do not reload the table.
					table.LoadComplete = true;
					
					// State 1 returns to the initial state and state 2 forces the table to be
					// marked modified. All other states are left as the refresh set them.
					switch (savedState)
					{
						
						case 1: 
							table.resetInitialState();
							break;
						
						case 2: 
							table.forceToModified();
							break;
						
						case 0: 
							break;
						
						case 3: 
							break;
						
						case 4: 
							break;
						}
					
					// Puts back the removed elements that were saved before the refresh.
					table.resetRemovedElementState(removedElementColumns);
				}
			}
		}
	}
}
