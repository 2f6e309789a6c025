using System;
using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
using IOrderedNamedDataCollectionShapeDesigner = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner;
using OrderedNamedDataCollectionShapeFactory = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory;
using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
using IDataGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
using ArrayList = System.Collections.ArrayList;
using StringBuilder = System.Text.StringBuilder;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Columns, the triggers map, owningSchema, VoidUniqueIdentity, modified() and the get/set*Data
	/// slot accessors are inherited. This class adds the constraint and relationship maps and the
	/// slots that only tables have.
	/// </summary>
	public class Table : Entity, ITable, IOwningPackageCreator
	{
		/// <summary>
		/// The primary key and the unique keys share this one map, so they share one set of name
		/// keys. The PrimaryKeyConstraint property and containsPrimaryKeyConstraint both read it
		/// from here.
		/// </summary>
		private UniqueConstraintHashMap uniqueConstraints;
		/// <summary>
		/// Foreign keys are stored here. getKeyConstraint also reads this map for any key
		/// constraint whose ReferenceConstraint flag is set.
		/// </summary>
		private ReferenceConstraintHashMap referenceConstraints;
		/// <summary>
		/// Check constraints are stored here under their names. The accept method also walks this
		/// map so that a visitor sees them before the table.
		/// </summary>
		private ValueConstraintHashMap valueConstraints;
		/// <summary>
		/// Index names are generated against the schema's index namespace, not against the
		/// non-index constraint check used for the other three constraint maps.
		/// </summary>
		private IndexConstraintHashMap indexConstraints;
		/// <summary>
		/// Relationships owned by this table that point at another table. These are the
		/// relationships that get promoted onto a primary or unique key whenever such a key is
		/// added or removed.
		/// </summary>
		private RelationshipHashMap implicitRelationships;
		/// <summary>
		/// Built once by the static constructor. Every Table uses it either as is or combined with
		/// a subclass shape, so the slot names used below must match the names defined there.
		/// </summary>
		private static IOrderedNamedDataCollectionShape tableShape;
		/// <summary>
		/// Runs after the base constructor in both constructors. It creates the empty maps and
		/// seeds each slot with INITIALIZE_VALUE, whereas the public setters write with
		/// UPDATE_STATE, so a seeded default is recorded differently from a user edit.
		/// </summary>
		private void  InitBlock()
		{
			uniqueConstraints = createUniqueConstraintHashMap();
			referenceConstraints = createReferenceConstraintHashMap();
			valueConstraints = createValueConstraintHashMap();
			indexConstraints = createIndexConstraintHashMap();
			// triggers is not declared in this class; it is the inherited trigger map, created
			// here alongside the table's own maps.
			triggers = createTriggerHashMap();
			implicitRelationships = createRelationshipHashMap();
			setTablespaceNameData(createDefaultTablespaceName(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
			// Audit, data capture and encoding start as byte 0, and the three LIKE flags start as
			// false, until a setter overwrites them.
			setAuditData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDataCaptureData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setEncodingData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setHasLikeStatementData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setLikeTableNameData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setLikeIncludeIdentityData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setLikeColumnAttrData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		/// <summary>
		/// Reads the byte in the "Audit" slot. Assigning goes through updateAuditData, so the write
		/// is recorded with UPDATE_STATE rather than the initial state.
		/// </summary>
		virtual public sbyte Audit
		{
			get
			{
				return getAuditData();
			}
			
			set
			{
				updateAuditData(value);
			}
			
		}
		/// <summary>
		/// Same slot pattern as Audit, on the "DataCapture" slot.
		/// </summary>
		virtual public sbyte DataCapture
		{
			get
			{
				return getDataCaptureData();
			}
			
			set
			{
				updateDataCaptureData(value);
			}
			
		}
		/// <summary>
		/// Same slot pattern as Audit, on the "Encoding" slot.
		/// </summary>
		virtual public sbyte Encoding
		{
			get
			{
				return getEncodingData();
			}
			
			set
			{
				updateEncodingData(value);
			}
			
		}
		/// <summary>
		/// Read-only. The primary key is whatever the unique-constraint map reports as its primary
		/// key; code that needs to know one exists calls containsPrimaryKeyConstraint first.
		/// </summary>
		virtual public IPrimaryKeyConstraint PrimaryKeyConstraint
		{
			get
			{
				return uniqueConstraints.PrimaryKeyConstraint;
			}
			
		}
		/// <summary>
		/// Recomputed on every read by scanning all columns. It is true when at least one column
		/// answers true to queryCanBeInUniqueKeyConstraint.
		/// </summary>
		virtual public bool SuggestedUniqueConstraintAvailable
		{
			get
			{
				return findSuggestedColumnForUniqueKeyConstraint().SuggestedColumnAvailable;
			}
			
		}
		/// <summary>
		/// Recomputed on every read by scanning the existing unique constraints. It returns the
		/// last one for which isUniqueKeyConstraint is true, or null if there is none.
		/// </summary>
		virtual public IUniqueConstraint SuggestedUniqueConstraint
		{
			get
			{
				return findSuggestedUniqueKeyConstraint().SuggestedUniqueConstraint;
			}
			
		}
		/// <summary>
		/// Held in a plain field, not in a shape slot, so it is not part of the slot data. The
		/// setter calls modified() after storing the value.
		/// </summary>
		virtual public ITableSpace AssociatedTableSpace
		{
			get
			{
				return associatedTableSpace;
			}
			
			set
			{
				this.associatedTableSpace = value;
				modified();
			}
			
		}
		/// <summary>
		/// True whenever a table space object is attached, whatever its name.
		/// </summary>
		virtual public bool AssociatedWithTableSpace
		{
			get
			{
				return !(associatedTableSpace == null);
			}
			
		}
		/// <summary>
		/// Backed by the "Like_Tablename" slot. The setter records the write with UPDATE_STATE.
		/// </summary>
		virtual public System.String LikeTableName
		{
			get
			{
				return getLikeTableNameData();
			}

			set
			{
				updateLikeTableNameData(value);
			}
			
		}
		/// <summary>
		/// Write-only. The same "Like_Include_Identity" slot is read back through the
		/// LikeIncludeIndentity property below.
		/// </summary>
		virtual public bool LikeIncludeIdentity
		{
			set
			{
				updateLikeIncludeIdentityData(value);
			}
			
		}
		/// <summary>
		/// Read-only view of the "Like_Include_Identity" slot that the LikeIncludeIdentity setter
		/// writes.
		/// </summary>
		virtual public bool LikeIncludeIndentity
		{
			get
			{
				return getLikeIncludeIdentityData();
			}
			
		}
		/// <summary>
		/// Backed by the "Like_Column_Attr" boolean slot, with the same update-state handling as
		/// the other LIKE settings.
		/// </summary>
		virtual public bool LikeColumnAttr
		{
			get
			{
				return getLikeColumnAttrData();
			}
			
			set
			{
				updateLikeColumnAttrData(value);
			}
			
		}
		/// <summary>
		/// A plain flag that starts true. Setting it does not call modified(), so the change is not
		/// reported as a model edit.
		/// </summary>
		virtual public bool LoadComplete
		{
			get
			{
				return isLoadComplete_Renamed_Field;
			}
			
			set
			{
				this.isLoadComplete_Renamed_Field = value;
			}
			
		}
		private ITableSpace associatedTableSpace = null;
		private bool isLoadComplete_Renamed_Field = true;
		
		/// <summary>
		/// Used for plain tables. The base receives the static tableShape, then InitBlock fills the
		/// slots that shape defines.
		/// </summary>
		internal Table(System.String tableName, IUniqueIdentity uniqueIdentity, Schema owningSchema):base(tableName, uniqueIdentity, owningSchema, tableShape)
		{
			InitBlock();
		}
		
		/// <summary>
		/// Used by subclasses that add their own slots. The base receives tableShape merged with
		/// subShape by getCombinedShape, so both sets of slot names are available before InitBlock
		/// seeds the table's own slots.
		/// </summary>
		internal Table(System.String tableName, IUniqueIdentity uniqueIdentity, Schema owningSchema, IOrderedNamedDataCollectionShape subShape):base(tableName, uniqueIdentity, owningSchema, ((IOrderedNamedDataCollectionShapeDesigner) tableShape).getCombinedShape(subShape))
		{
			InitBlock();
		}
		/// <summary>
		/// Each slot has the same three private helpers: get reads it, update writes with
		/// UPDATE_STATE for user edits, and set takes an explicit state so that InitBlock can write
		/// INITIALIZE_VALUE.
		/// </summary>
		private System.String getTablespaceNameData()
		{
			return getStringData("tablespaceName");
		}
		
		private void  updateTablespaceNameData(System.String tablespaceName)
		{
			setStringData("tablespaceName", tablespaceName, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setTablespaceNameData(System.String tablespaceName, sbyte updateState)
		{
			setStringData("tablespaceName", tablespaceName, updateState);
		}
		
		private sbyte getAuditData()
		{
			return getByteData("Audit");
		}
		
		private void  updateAuditData(sbyte audit)
		{
			setByteData("Audit", audit, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setAuditData(sbyte audit, sbyte updateState)
		{
			setByteData("Audit", audit, updateState);
		}
		
		private sbyte getDataCaptureData()
		{
			return getByteData("DataCapture");
		}
		
		private void  updateDataCaptureData(sbyte dataCapture)
		{
			setByteData("DataCapture", dataCapture, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDataCaptureData(sbyte dataCapture, sbyte updateState)
		{
			setByteData("DataCapture", dataCapture, updateState);
		}
		
		private sbyte getEncodingData()
		{
			return getByteData("Encoding");
		}
		
		private void  updateEncodingData(sbyte encoding)
		{
			setByteData("Encoding", encoding, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setEncodingData(sbyte encoding, sbyte updateState)
		{
			setByteData("Encoding", encoding, updateState);
		}
		
		/// <summary>
		/// A new table name is refused when any entity in the owning schema already uses it, not
		/// only another table.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return !owningSchema.containsEntity(newName);
		}
		
		/// <summary>
		/// Notifies the schema so that it rekeys its table entry from the old name to the new one.
		/// </summary>
		public override void  nameChange(System.String originalName, System.String newName)
		{
			owningSchema.tableNameChange(originalName, newName);
		}
		
		/// <summary>
		/// The next six internal hooks rekey one map so that lookups by the new name keep finding
		/// the same element after a child is renamed.
		/// </summary>
		internal virtual void  columnNameChange(System.String originalColumnName, System.String newColumnName)
		{
			columns.changeKey(originalColumnName, newColumnName);
		}
		
		internal virtual void  uniqueConstraintNameChange(System.String originalName, System.String newName)
		{
			uniqueConstraints.changeKey(originalName, newName);
		}
		
		internal virtual void  referenceConstraintNameChange(System.String originalName, System.String newName)
		{
			referenceConstraints.changeKey(originalName, newName);
		}
		
		internal virtual void  valueConstraintNameChange(System.String originalName, System.String newName)
		{
			valueConstraints.changeKey(originalName, newName);
		}
		
		internal virtual void  indexConstraintNameChange(System.String originalName, System.String newName)
		{
			indexConstraints.changeKey(originalName, newName);
		}
		
		internal virtual void  implicitRelationshipNameChange(System.String orginalName, System.String newName)
		{
			implicitRelationships.changeKey(orginalName, newName);
		}
		
		/// <summary>
		/// The next three lookups take an element interface and return the concrete element stored
		/// in this table's map under that element's name.
		/// </summary>
		internal virtual UniqueConstraint getUniqueConstraint(IUniqueConstraint uniqueConstraintInterface)
		{
			return uniqueConstraints.get_Renamed(uniqueConstraintInterface.getName());
		}
		
		internal virtual ReferenceConstraint getReferenceConstraint(IReferenceConstraint referenceConstraintInterface)
		{
			return referenceConstraints.get_Renamed(referenceConstraintInterface.getName());
		}
		
		internal virtual IndexConstraint getIndexConstraint(IIndexConstraint indexConstraintInterface)
		{
			return indexConstraints.get_Renamed(indexConstraintInterface.getName());
		}
		
		
		/// <summary>
		/// Without a name, a column name is generated by createColumnName, which loops until the
		/// name is unused in this table.
		/// </summary>
		public virtual IColumn addColumn()
		{
			return addColumn(createColumnName());
		}
		
		public virtual IColumn addColumn(System.String columnName)
		{
			return addColumn(columnName, VoidUniqueIdentity);
		}
		
		/// <summary>
		/// Registers the name in the shortened-name map with the full name equal to the short name,
		/// then stores a factory; createColumn assigns the ordinal position when the factory builds
		/// the column.
		/// </summary>
		public virtual IColumn addColumn(System.String columnName, IUniqueIdentity uniqueIdentity)
		{
			addColumnSQLNameToColumnNameMap(columnName, columnName);
			return columns.put(columnName, new ColumnFactory(columnName, uniqueIdentity, this));
		}
		
		/// <summary>
		/// Copies a column from another entity. On a name clash the copy gets a derived name; for
		/// example, reference column ID of table ORDERS becomes ORDERS_ID, or a fully generated
		/// name if ORDERS_ID is also taken.
		/// </summary>
		public virtual IColumn addColumnLike(IColumn referenceColumnInterface)
		{
			bool nameConflict = containsColumn(referenceColumnInterface.getName());
			System.String columnName = (nameConflict)?createreferenceColumnName(referenceColumnInterface):referenceColumnInterface.getName();
			
			IColumn columnInterface = addColumn(columnName);
			// The native type, data attributes and shortened name are copied after the column
			// exists, because addColumn only sets the name and identity.
			columnInterface.NativeDataType = referenceColumnInterface.NativeDataType;
			columnInterface.copyDataAttributesFrom(referenceColumnInterface);
			columnInterface.ShortenName = referenceColumnInterface.ShortenName;
			// This runs after copyDataAttributesFrom, so on a clash the generated name is the
			// value left in the name attribute, whatever the copy wrote there.
			if (nameConflict)
				columns.get_Renamed(columnName).NameDataAttributeOnly = columnName;
			return columnInterface;
		}
		
		/// <summary>
		/// Columns are added one at a time in array order, so a later reference sees names taken by
		/// earlier ones. Two references both named ID yield ID, then OWNER_ID, where OWNER is the
		/// second column's owning entity.
		/// </summary>
		public virtual IColumn[] addColumnsLike(IColumn[] referenceColumnInterfaces)
		{
			IColumn[] columnInterfaces = new IColumn[referenceColumnInterfaces.Length];
			for (int index = 0; index < referenceColumnInterfaces.Length; index++)
				columnInterfaces[index] = addColumnLike(referenceColumnInterfaces[index]);
			return columnInterfaces;
		}
		
		/// <summary>
		/// A variant of addColumnLike. It loops until the name is free and hands the copying to the
		/// reference column's transferLikeState instead of copying fields here.
		/// </summary>
		public virtual IColumn addColumnLikeX(IColumn referenceColumnInterface)
		{
			System.String columnName = referenceColumnInterface.getName();
			
			// The first pass may return owner_name, which can itself be taken. After that,
			// createreferenceColumnName falls back to createColumnName, which always returns a
			// name not yet in this table, so the loop ends.
			while (containsColumn(columnName))
				columnName = createreferenceColumnName(referenceColumnInterface);
			
			IColumn columnInterface = addColumn(columnName);
			
			referenceColumnInterface.transferLikeState(columnInterface);
			return columnInterface;
		}
		
		/// <summary>
		/// Same ordering rule as addColumnsLike, using the X variant for each element.
		/// </summary>
		public virtual IColumn[] addColumnsLikeX(IColumn[] referenceColumnInterfaces)
		{
			IColumn[] columnInterfaces = new IColumn[referenceColumnInterfaces.Length];
			for (int index = 0; index < referenceColumnInterfaces.Length; index++)
				columnInterfaces[index] = addColumnLikeX(referenceColumnInterfaces[index]);
			return columnInterfaces;
		}
		
		/// <summary>
		/// The overloads fill in a generated relationship name and VoidUniqueIdentity when the
		/// caller gives none.
		/// </summary>
		public virtual IImplicitRelationship addImplicitRelationshipTo(ITable owningReferenceConstraintTable)
		{
			return addImplicitRelationshipTo(createImplicitRelationshipName(), owningReferenceConstraintTable);
		}
		
		public virtual IImplicitRelationship addImplicitRelationshipTo(System.String implicitRelationshipName, ITable owningReferenceConstraintTable)
		{
			return addImplicitRelationshipTo(implicitRelationshipName, VoidUniqueIdentity, owningReferenceConstraintTable);
		}
		
		public virtual IImplicitRelationship addImplicitRelationshipTo(IUniqueIdentity uniqueIdentity, ITable owningReferenceConstraintTable)
		{
			return addImplicitRelationshipTo(createImplicitRelationshipName(), uniqueIdentity, owningReferenceConstraintTable);
		}
		
		/// <summary>
		/// The other table is passed as an interface; the factory resolves it to the concrete Table
		/// through the database when the relationship is built.
		/// </summary>
		public virtual IImplicitRelationship addImplicitRelationshipTo(System.String implicitRelationshipName, IUniqueIdentity uniqueIdentity, ITable owningReferenceConstraintTable)
		{
			return (IImplicitRelationship) implicitRelationships.put(implicitRelationshipName, new ImplicitRelationshipFactory(implicitRelationshipName, uniqueIdentity, owningReferenceConstraintTable, this));
		}
		
		public virtual IImplicitRelationship getImplicitRelationship(System.String implicitRelationshipName)
		{
			return (IImplicitRelationship) implicitRelationships.get_Renamed(implicitRelationshipName);
		}
		
		/// <summary>
		/// Walks the existing implicit relationships and asks each one to remove itself from its
		/// owner, so every removal goes through the relationship's own logic rather than through a
		/// direct map remove here.
		/// </summary>
		public virtual void  removeAllImplicitRelationships()
		{
			enumerateImplicitRelationships(new AnonymousClassIRelationshipConsumer(this));
		}
		
		virtual public IImplicitRelationship removeImplicitRelationship(System.String implicitRelationshipName)
		{
			return (IImplicitRelationship) implicitRelationships.remove(implicitRelationshipName);
		}
		
		/// <summary>
		/// The overloads that generate a name mark the new key with IsDefaultName; the overloads
		/// that take a name leave that flag alone.
		/// </summary>
		public virtual IPrimaryKeyConstraint addPrimaryKeyConstraint(IColumn owningColumnInterface)
		{
			IPrimaryKeyConstraint constraintInterface = addPrimaryKeyConstraint(createPrimaryKeyConstraintName(), owningColumnInterface);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IPrimaryKeyConstraint addPrimaryKeyConstraint(System.String primaryKeyConstraintName, IColumn owningColumnInterface)
		{
			return addPrimaryKeyConstraint(primaryKeyConstraintName, new IColumn[]{owningColumnInterface});
		}
		
		public virtual IPrimaryKeyConstraint addPrimaryKeyConstraint(IColumn[] owningColumnInterfaces)
		{
			IPrimaryKeyConstraint constraintInterface = addPrimaryKeyConstraint(createPrimaryKeyConstraintName(), owningColumnInterfaces);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IPrimaryKeyConstraint addPrimaryKeyConstraint(System.String primaryKeyConstraintName, IColumn[] owningColumnInterfaces)
		{
			return addPrimaryKeyConstraint(primaryKeyConstraintName, VoidUniqueIdentity, owningColumnInterfaces);
		}
		
		/// <summary>
		/// After the key is stored, every existing implicit relationship is promoted onto it
		/// through the data model's promoteRelationship, so relationships created before any key
		/// existed now target this primary key.
		/// </summary>
		public virtual IPrimaryKeyConstraint addPrimaryKeyConstraint(System.String primaryKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces)
		{
			IPrimaryKeyConstraint constraintInterface = (IPrimaryKeyConstraint) (IUniqueConstraint) uniqueConstraints.put(primaryKeyConstraintName, new PrimaryKeyConstraintFactory(primaryKeyConstraintName, uniqueIdentity, owningColumnInterfaces, this));
			enumerateImplicitRelationships(new AnonymousClassIRelationshipConsumer1(constraintInterface, this));
			return constraintInterface;
		}
		
		/// <summary>
		/// Inserts a column at a given position only when a primary key exists. Without one nothing
		/// is inserted, and the result is whatever the map currently reports as its primary key.
		/// </summary>
		internal virtual PrimaryKeyConstraint addToPrimaryKeyConstraint(Column column, int ordinalPositionInKey)
		{
			if (containsPrimaryKeyConstraint())
				uniqueConstraints.PrimaryKeyConstraint.insertIntoKey(column, ordinalPositionInKey);
			
			return uniqueConstraints.PrimaryKeyConstraint;
		}
		
		/// <summary>
		/// Unlike the positional overload, this one creates a primary key with a generated default
		/// name when none exists, with the given column as its only member.
		/// </summary>
		internal virtual PrimaryKeyConstraint addToPrimaryKeyConstraint(Column column)
		{
			if (containsPrimaryKeyConstraint())
				uniqueConstraints.PrimaryKeyConstraint.addToKey(column);
			else
				addPrimaryKeyConstraint((IColumn) column);
			
			return uniqueConstraints.PrimaryKeyConstraint;
		}
		
		/// <summary>
		/// A column not flagged PartOfPrimaryKey is ignored, so calling this for an unrelated
		/// column does nothing.
		/// </summary>
		internal virtual void  removeFromPrimaryKeyConstraint(Column column)
		{
			if (column.PartOfPrimaryKey)
				uniqueConstraints.PrimaryKeyConstraint.removeFromKey(column);
		}
		
		/// <summary>
		/// Fails with the model's unchecked exception when there is no primary key. Otherwise it
		/// removes the key under its own name and then re-points the implicit relationships.
		/// </summary>
		public virtual IPrimaryKeyConstraint removePrimaryKeyConstraint()
		{
			if (uniqueConstraints.containsPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint constraintInterface = (IPrimaryKeyConstraint) uniqueConstraints.remove(uniqueConstraints.PrimaryKeyConstraint.getName());
				// With the primary key gone, the implicit relationships are moved onto a remaining
				// unique key, if one exists.
				migrateOtherUniqueConstraintToChildTable();
				return constraintInterface;
			}
			else
				throw createDataModelUncheckedException();
		}
		
		/// <summary>
		/// Three existence checks on the unique-constraint map. The overload with no arguments is
		/// true when the map holds any constraint, primary key included.
		/// </summary>
		public virtual bool containsPrimaryKeyConstraint()
		{
			return uniqueConstraints.containsPrimaryKeyConstraint();
		}
		
		public virtual bool containsUniqueConstraint(System.String uniqueConstraintName)
		{
			return uniqueConstraints.containsKey(uniqueConstraintName);
		}
		
		public virtual bool containsUniqueConstraint()
		{
			return uniqueConstraints.NotEmpty;
		}
		
		/// <summary>
		/// Builds a unique key on the column chosen by the column scan. When no column qualifies,
		/// SuggestedColumn is null and that null is passed on.
		/// </summary>
		public virtual IUniqueConstraint addSuggestedUniqueConstraint()
		{
			return addUniqueKeyConstraint(findSuggestedColumnForUniqueKeyConstraint().SuggestedColumn);
		}
		
		/// <summary>
		/// Uses the same suggested column as addSuggestedUniqueConstraint, but creates an index
		/// constraint instead of a unique key.
		/// </summary>
		public virtual IIndexConstraint addSuggestedIndexConstraint()
		{
			return addIndexConstraint(findSuggestedColumnForUniqueKeyConstraint().SuggestedColumn);
		}
		
		/// <summary>
		/// Runs a fresh consumer over all columns; the consumer keeps the last qualifying column it
		/// sees.
		/// </summary>
		private FindSuggestedColumnForUniqueKeyConstraint findSuggestedColumnForUniqueKeyConstraint()
		{
			FindSuggestedColumnForUniqueKeyConstraint findSuggestedColumn = new FindSuggestedColumnForUniqueKeyConstraint(this);
			enumerateColumns(findSuggestedColumn);
			return findSuggestedColumn;
		}
		
		/// <summary>
		/// Runs a fresh consumer over the existing unique constraints; it keeps the last unique key
		/// it sees.
		/// </summary>
		private FindSuggestedUniqueKeyConstraint findSuggestedUniqueKeyConstraint()
		{
			FindSuggestedUniqueKeyConstraint findSuggestedUniqueKeyConstraint = new FindSuggestedUniqueKeyConstraint(this);
			enumerateUniqueConstraints(findSuggestedUniqueKeyConstraint);
			return findSuggestedUniqueKeyConstraint;
		}
		
		/// <summary>
		/// The overloads that generate a name flag the result with IsDefaultName, the same as the
		/// primary key overloads.
		/// </summary>
		public virtual IUniqueKeyConstraint addUniqueKeyConstraint(IColumn owningColumnInterface)
		{
			IUniqueKeyConstraint constraintInterface = addUniqueKeyConstraint(createUniqueKeyConstraintName(), owningColumnInterface);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IUniqueKeyConstraint addUniqueKeyConstraint(IColumn[] owningColumnInterface)
		{
			IUniqueKeyConstraint constraintInterface = addUniqueKeyConstraint(createUniqueKeyConstraintName(), owningColumnInterface);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IUniqueKeyConstraint addUniqueKeyConstraint(System.String uniqueKeyConstraintName, IColumn owningColumnInterface)
		{
			return addUniqueKeyConstraint(uniqueKeyConstraintName, new IColumn[]{owningColumnInterface});
		}
		
		public virtual IUniqueKeyConstraint addUniqueKeyConstraint(System.String uniqueKeyConstraintName, IColumn[] owningColumnInterfaces)
		{
			return addUniqueKeyConstraint(uniqueKeyConstraintName, VoidUniqueIdentity, owningColumnInterfaces);
		}
		
		public virtual IUniqueKeyConstraint addUniqueKeyConstraint(System.String uniqueKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces)
		{
			IUniqueKeyConstraint constraintInterface = (IUniqueKeyConstraint) (IUniqueConstraint) uniqueConstraints.put(uniqueKeyConstraintName, new UniqueKeyConstraintFactory(uniqueKeyConstraintName, uniqueIdentity, owningColumnInterfaces, this));
			// This does the same promotion as for a primary key, but onto the new unique key, and
			// only while there is no primary key, which the implicit relationships prefer.
			if (!containsPrimaryKeyConstraint())
				enumerateImplicitRelationships(new AnonymousClassIRelationshipConsumer2(constraintInterface, this));
			return constraintInterface;
		}
		
		public virtual IUniqueKeyConstraint getUniqueKeyConstraint(System.String uniqueKeyConstraintName)
		{
			return (IUniqueKeyConstraint) uniqueConstraints.get_Renamed(uniqueKeyConstraintName);
		}
		
		/// <summary>
		/// Removes the entry under that name from the shared unique-constraint map, then re-points
		/// the implicit relationships onto the primary key or the suggested unique key.
		/// </summary>
		public virtual IUniqueKeyConstraint removeUniqueKeyConstraint(System.String uniqueKeyConstraintName)
		{
			IUniqueConstraint constraintInterface = uniqueConstraints.remove(uniqueKeyConstraintName);
			migrateOtherUniqueConstraintToChildTable();
			return (IUniqueKeyConstraint) constraintInterface;
		}
		
		public virtual IUniqueKeyConstraint removeUniqueKeyConstraint(IColumn owningColumnInterface)
		{
			return removeUniqueKeyConstraint(new IColumn[]{owningColumnInterface});
		}
		
		/// <summary>
		/// Looks up a unique key by its exact column set. A match that is not a unique key yields
		/// null and nothing is removed; a real unique key removes itself through removeFromTable.
		/// </summary>
		public virtual IUniqueKeyConstraint removeUniqueKeyConstraint(IColumn[] owningColumnInterfaces)
		{
			IUniqueConstraint constraintInterface = getUniqueKeyConstraint(owningColumnInterfaces);
			if (constraintInterface != null)
				if (constraintInterface.isUniqueKeyConstraint())
					constraintInterface.removeFromTable();
				else
					constraintInterface = null;
			return (IUniqueKeyConstraint) constraintInterface;
		}
		
		public virtual bool containsUniqueKeyConstraint(System.String uniqueKeyConstraintName)
		{
			return uniqueConstraints.containsKey(uniqueKeyConstraintName);
		}
		
		/// <summary>
		/// The single-column overloads wrap the column in a one-element array. The overloads that
		/// generate a name set IsDefaultName.
		/// </summary>
		public virtual IForeignKeyConstraint addForeignKeyConstraint(IUniqueConstraint uniqueConstraintInterface, IColumn owningColumnInterface)
		{
			IForeignKeyConstraint constraintInterface = addForeignKeyConstraint(createForeignKeyConstraintName(), uniqueConstraintInterface, new IColumn[]{owningColumnInterface});
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IForeignKeyConstraint addForeignKeyConstraint(System.String foreignKeyConstraintName, IUniqueConstraint uniqueConstraintInterface, IColumn owningColumnInterface)
		{
			return addForeignKeyConstraint(foreignKeyConstraintName, uniqueConstraintInterface, new IColumn[]{owningColumnInterface});
		}
		
		public virtual IForeignKeyConstraint addForeignKeyConstraint(IUniqueConstraint uniqueConstraintInterface, IColumn[] owningColumnInterfaces)
		{
			IForeignKeyConstraint constraintInterface = addForeignKeyConstraint(createForeignKeyConstraintName(), uniqueConstraintInterface, owningColumnInterfaces);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IForeignKeyConstraint addForeignKeyConstraint(System.String foreignKeyConstraintName, IUniqueConstraint uniqueConstraintInterface, IColumn[] owningColumnInterfaces)
		{
			return addForeignKeyConstraint(foreignKeyConstraintName, VoidUniqueIdentity, uniqueConstraintInterface, owningColumnInterfaces);
		}
		
		/// <summary>
		/// The referenced unique constraint can belong to another table, because the factory looks
		/// it up through the owning schema rather than through this table's map.
		/// </summary>
		public virtual IForeignKeyConstraint addForeignKeyConstraint(System.String foreignKeyConstraintName, IUniqueIdentity uniqueIdentity, IUniqueConstraint uniqueConstraintInterface, IColumn[] owningColumnInterfaces)
		{
			return (IForeignKeyConstraint) referenceConstraints.put(foreignKeyConstraintName, new ForeignKeyConstraintFactory(uniqueConstraintInterface, owningColumnInterfaces, foreignKeyConstraintName, uniqueIdentity, this));
		}
		
		public virtual IForeignKeyConstraint getForeignKeyConstraint(System.String foreignKeyConstraintName)
		{
			return (IForeignKeyConstraint) referenceConstraints.get_Renamed(foreignKeyConstraintName);
		}
		
		virtual public IForeignKeyConstraint removeForeignKeyConstraint(System.String foreignKeyConstraintName)
		{
			return (IForeignKeyConstraint) referenceConstraints.remove(foreignKeyConstraintName);
		}
		
		public virtual bool containsForeignKeyConstraint(System.String foreignKeyConstraintName)
		{
			return referenceConstraints.containsKey(foreignKeyConstraintName);
		}
		
		/// <summary>
		/// Follows the same pattern as addColumnLike: on a name clash a fresh check-constraint name
		/// is generated, and after the attribute copy the name attribute is forced to that new
		/// name.
		/// </summary>
		public virtual ICheckConstraint addCheckConstraintLike(ICheckConstraint checkConstraint)
		{
			bool nameConflict = containsCheckConstraint(checkConstraint.getName());
			System.String checkConstraintName = (nameConflict)?createCheckConstraintName():checkConstraint.getName();
			
			ICheckConstraint checkConstraintInterface = addCheckConstraint(checkConstraintName);
			checkConstraintInterface.copyDataAttributesFrom(checkConstraint);
			checkConstraintInterface.ShortenName = checkConstraint.ShortenName;
			if (nameConflict)
				valueConstraints.get_Renamed(checkConstraintName).NameDataAttributeOnly = checkConstraintName;
			return checkConstraintInterface;
		}
		
		public virtual ICheckConstraint addCheckConstraint()
		{
			return addCheckConstraint(createCheckConstraintName());
		}
		
		public virtual ICheckConstraint addCheckConstraint(System.String checkConstraintName)
		{
			return addCheckConstraint(checkConstraintName, VoidUniqueIdentity);
		}
		
		/// <summary>
		/// Stored in the value-constraint map. The factory builds the CheckConstraint with this
		/// table as its owner.
		/// </summary>
		public virtual ICheckConstraint addCheckConstraint(System.String checkConstraintName, IUniqueIdentity uniqueIdentity)
		{
			return (ICheckConstraint) valueConstraints.put(checkConstraintName, new CheckConstraintFactory(checkConstraintName, uniqueIdentity, this));
		}
		
		public virtual ICheckConstraint getCheckConstraint(System.String checkConstraintName)
		{
			return (ICheckConstraint) valueConstraints.get_Renamed(checkConstraintName);
		}
		
		virtual public ICheckConstraint removeCheckConstraint(System.String checkConstraintName)
		{
			return (ICheckConstraint) valueConstraints.remove(checkConstraintName);
		}
		
		public virtual bool containsCheckConstraint(System.String checkConstraintName)
		{
			return valueConstraints.containsKey(checkConstraintName);
		}
		
		/// <summary>
		/// Same clash handling as addCheckConstraintLike, for triggers. Trigger names only need to
		/// be unique within this table's trigger map.
		/// </summary>
		public override ITrigger addTriggerLike(ITrigger trigger)
		{
			bool nameConflict = containsTrigger(trigger.getName());
			System.String triggerName = (nameConflict)?createTriggerName():trigger.getName();
			
			ITrigger triggerInterface = addTrigger(triggerName);
			triggerInterface.copyDataAttributesFrom(trigger);
			triggerInterface.ShortenName = trigger.ShortenName;
			if (nameConflict)
				triggers.get_Renamed(triggerName).NameDataAttributeOnly = triggerName;
			return triggerInterface;
		}
		
		public override ITrigger addTrigger()
		{
			return addTrigger(createTriggerName());
		}
		
		public override ITrigger addTrigger(System.String triggerName)
		{
			return addTrigger(triggerName, VoidUniqueIdentity);
		}
		
		public override ITrigger addTrigger(System.String triggerName, IUniqueIdentity uniqueIdentity)
		{
			return triggers.put(triggerName, new TriggerFactory(triggerName, uniqueIdentity, this));
		}
		
		public override ITrigger getTrigger(System.String triggerName)
		{
			return triggers.get_Renamed(triggerName);
		}
		
		public override ITrigger removeTrigger(System.String triggerName)
		{
			return triggers.remove(triggerName);
		}
		
		public override bool containsTrigger(System.String triggerName)
		{
			return triggers.containsKey(triggerName);
		}
		
		/// <summary>
		/// Lookup by name returns either a primary key or a unique key. Lookup by columns uses the
		/// map's find over the column set.
		/// </summary>
		public virtual IUniqueConstraint getUniqueConstraint(System.String uniqueConstraintName)
		{
			return uniqueConstraints.get_Renamed(uniqueConstraintName);
		}
		
		public virtual IUniqueConstraint getUniqueConstraint(IColumn[] owningColumnInterfaces)
		{
			return uniqueConstraints.find(owningColumnInterfaces);
		}
		
		/// <summary>
		/// Private lookup that only matches unique keys, used by the column-based
		/// removeUniqueKeyConstraint.
		/// </summary>
		private IUniqueConstraint getUniqueKeyConstraint(IColumn[] owningColumnInterfaces)
		{
			return uniqueConstraints.findUniqueKeyConstraint(owningColumnInterfaces);
		}
		
		/// <summary>
		/// Removes any unique constraint by name, the primary key included, then re-points the
		/// implicit relationships.
		/// </summary>
		virtual public IUniqueConstraint removeUniqueConstraint(System.String uniqueConstraintName)
		{
			IUniqueConstraint constraintInterface = uniqueConstraints.remove(uniqueConstraintName);
			migrateOtherUniqueConstraintToChildTable();
			return constraintInterface;
		}
		
		/// <summary>
		/// Chooses the key that implicit relationships should follow after a unique constraint is
		/// removed: the primary key when one remains, otherwise the last unique key found by the
		/// scan. With neither, the relationships are left unchanged.
		/// </summary>
		private void  migrateOtherUniqueConstraintToChildTable()
		{
			if (containsPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint primaryKeyConstraint = this.PrimaryKeyConstraint;
				enumerateImplicitRelationships(new AnonymousClassIRelationshipConsumer3(primaryKeyConstraint, this));
			}
			else if (SuggestedUniqueConstraint != null)
			{
				IUniqueKeyConstraint suggestedUniqueConstraint = (IUniqueKeyConstraint) SuggestedUniqueConstraint;
				enumerateImplicitRelationships(new AnonymousClassIRelationshipConsumer4(suggestedUniqueConstraint, this));
			}
		}
		
		/// <summary>
		/// True when some unique constraint, primary or unique key, covers exactly the given
		/// columns as the map's find matches them.
		/// </summary>
		public virtual bool containsUniqueConstraint(IColumn[] owningColumnInterfaces)
		{
			return uniqueConstraints.find(owningColumnInterfaces) != null;
		}
		
		/// <summary>
		/// The public enumerators use enumerateExistent, whereas the enumerateAll methods and the
		/// removal snapshot use the maps' plain enumerate.
		/// </summary>
		public virtual void  enumerateUniqueConstraints(IUniqueConstraintConsumer uniqueConstraintConsumer)
		{
			uniqueConstraints.enumerateExistent(uniqueConstraintConsumer);
		}
		
		public virtual IReferenceConstraint getReferenceConstraint(System.String referenceConstraintName)
		{
			return referenceConstraints.get_Renamed(referenceConstraintName);
		}
		
		public virtual IReferenceConstraint removeReferenceConstraint(System.String referenceConstraintName)
		{
			return referenceConstraints.remove(referenceConstraintName);
		}
		
		public virtual void  enumerateReferenceConstraints(IReferenceConstraintConsumer referenceConstraintConsumer)
		{
			referenceConstraints.enumerateExistent(referenceConstraintConsumer);
		}
		
		public virtual IIndexConstraint addIndexConstraint(IColumn owningColumnInterface)
		{
			IIndexConstraint constraintInterface = addIndexConstraint(createIndexConstraintName(), owningColumnInterface);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IIndexConstraint addIndexConstraint(IColumn[] owningColumnInterface)
		{
			IIndexConstraint constraintInterface = addIndexConstraint(createIndexConstraintName(), owningColumnInterface);
			constraintInterface.IsDefaultName = true;
			return constraintInterface;
		}
		
		public virtual IIndexConstraint addIndexConstraint(System.String indexConstraintName, IColumn owningColumnInterface)
		{
			return addIndexConstraint(indexConstraintName, new IColumn[]{owningColumnInterface});
		}
		
		public virtual IIndexConstraint addIndexConstraint(System.String indexConstraintName, IColumn[] owningColumnInterfaces)
		{
			return addIndexConstraint(indexConstraintName, VoidUniqueIdentity, owningColumnInterfaces);
		}
		
		public virtual IIndexConstraint addIndexConstraint(System.String indexConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces)
		{
			return indexConstraints.put(indexConstraintName, new IndexConstraintFactory(indexConstraintName, uniqueIdentity, owningColumnInterfaces, this));
		}
		
		public virtual IIndexConstraint getIndexConstraint(System.String indexConstraintName)
		{
			return indexConstraints.get_Renamed(indexConstraintName);
		}
		
		public virtual IIndexConstraint getIndexConstraint(IColumn[] owningColumnInterfaces)
		{
			return indexConstraints.find(owningColumnInterfaces);
		}
		
		virtual public IIndexConstraint removeIndexConstraint(System.String indexConstraintName)
		{
			return indexConstraints.remove(indexConstraintName);
		}
		
		public virtual bool containsIndexConstraint(System.String indexConstraintName)
		{
			return indexConstraints.containsKey(indexConstraintName);
		}
		
		/// <summary>
		/// Check, unique and foreign-key names are checked together, so no two of them can share a
		/// name through this test. Index names are kept apart from them.
		/// </summary>
		public virtual bool containsNonIndexConstraint(System.String nonIndexConstraintName)
		{
			return (uniqueConstraints.containsKey(nonIndexConstraintName) || referenceConstraints.containsKey(nonIndexConstraintName) || valueConstraints.containsKey(nonIndexConstraintName));
		}
		
		/// <summary>
		/// Same three maps, but asked through containsKeyWithAllStates. The name generators rely on
		/// the schema-level form of this check.
		/// </summary>
		public virtual bool containsNonIndexConstraintWithAllStates(System.String nonIndexConstraintName)
		{
			return (uniqueConstraints.containsKeyWithAllStates(nonIndexConstraintName) || referenceConstraints.containsKeyWithAllStates(nonIndexConstraintName) || valueConstraints.containsKeyWithAllStates(nonIndexConstraintName));
		}
		
		public virtual bool containsImplicitRelationship(System.String implicitRelationshipName)
		{
			return implicitRelationships.containsKey(implicitRelationshipName);
		}
		
		public virtual void  enumerateIndexConstraints(IIndexConstraintConsumer indexConstraintConsumer)
		{
			indexConstraints.enumerateExistent(indexConstraintConsumer);
		}
		
		/// <summary>
		/// Private because it is only used to drive promotions, removals and visits over this
		/// table's own implicit relationships.
		/// </summary>
		private void  enumerateImplicitRelationships(IRelationshipConsumer relationshipConsumer)
		{
			implicitRelationships.enumerateExistent(relationshipConsumer);
		}
		
		/// <summary>
		/// Collects relationships from the key constraints: for each unique constraint, the
		/// relationships it enumerates; for each foreign key, its single relationship. Index
		/// constraints add nothing.
		/// </summary>
		public virtual void  enumerateRelationships(IRelationshipConsumer relationshipConsumer)
		{
			enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer(relationshipConsumer, this));
		}
		
		/// <summary>
		/// Uses the plain enumerate and each constraint's enumerateAllRelationships, where
		/// enumerateRelationships goes through the existent-only constraint enumerators.
		/// </summary>
		public virtual void  enumerateAllOwnedUniqueConstraintRelationships(IRelationshipConsumer relationshipConsumer)
		{
			uniqueConstraints.enumerate(new AnonymousClassIUniqueConstraintConsumer(relationshipConsumer, this));
		}
		
		/// <summary>
		/// Feeds one key-constraint consumer in a fixed order: unique constraints first, then
		/// reference constraints, then index constraints.
		/// </summary>
		public virtual void  enumerateKeyConstraints(IKeyConstraintConsumer keyConstraintConsumer)
		{
			enumerateUniqueConstraints(new AnonymousClassIUniqueConstraintConsumer1(keyConstraintConsumer, this));
			enumerateReferenceConstraints(new AnonymousClassIReferenceConstraintConsumer(keyConstraintConsumer, this));
			enumerateIndexConstraints(new AnonymousClassIIndexConstraintConsumer(keyConstraintConsumer, this));
		}
		
		/// <summary>
		/// Same order as enumerateKeyConstraints, but over the maps' plain enumerate.
		/// storeRemovedElements uses this form.
		/// </summary>
		public virtual void  enumerateAllKeyConstraints(IKeyConstraintConsumer keyConstraintConsumer)
		{
			uniqueConstraints.enumerate(new AnonymousClassIUniqueConstraintConsumer2(keyConstraintConsumer, this));
			referenceConstraints.enumerate(new AnonymousClassIReferenceConstraintConsumer1(keyConstraintConsumer, this));
			indexConstraints.enumerate(new AnonymousClassIIndexConstraintConsumer1(keyConstraintConsumer, this));
		}
		
		public override void  enumerateTriggers(ITriggerConsumer triggerConsumer)
		{
			triggers.enumerateExistent(triggerConsumer);
		}
		
		internal virtual ValueConstraint getValueConstraint(IValueConstraint valueConstraintInterface)
		{
			return valueConstraints.get_Renamed(valueConstraintInterface.getName());
		}
		
		public virtual IValueConstraint getValueConstraint(System.String valueConstraintName)
		{
			return valueConstraints.get_Renamed(valueConstraintName);
		}
		
		virtual public IValueConstraint removeValueConstraint(System.String valueConstraintName)
		{
			return valueConstraints.remove(valueConstraintName);
		}
		
		public virtual void  enumerateValueConstraints(IValueConstraintConsumer valueConstraintConsumer)
		{
			valueConstraints.enumerateExistent(valueConstraintConsumer);
		}
		
		/// <summary>
		/// Public accessors for the tablespace name slot. Setting goes through
		/// updateTablespaceNameData, so the write is recorded with UPDATE_STATE.
		/// </summary>
		public  void  setTablespaceName(System.String tablespaceName)
		{
			updateTablespaceNameData(tablespaceName);
		}
		
		public  System.String getTablespaceName()
		{
			return getTablespaceNameData();
		}
		
		/// <summary>
		/// Removal is delegated to the schema under the table's current name, so the schema's table
		/// map stays consistent with this table.
		/// </summary>
		public override void  removeFromSchema()
		{
			owningSchema.removeTable(getName());
		}
		
		public override bool isTable()
		{
			return true;
		}
		
		public override bool isView()
		{
			return false;
		}
		
		/// <summary>
		/// Keeps asking the database's identifier definition for a primary-key identifier based on
		/// the table name until the schema reports no non-index constraint with that name. The
		/// generator must produce a different candidate when a name is taken, otherwise the loop
		/// never ends.
		/// </summary>
		public System.String createPrimaryKeyConstraintName()
		{
			System.String primaryKeyConstraintName;
			do 
			{
				primaryKeyConstraintName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createPrimaryKeyIdentifier(getName());
			}
			while (owningSchema.containsNonIndexConstraintWithAllStates(primaryKeyConstraintName));
			return primaryKeyConstraintName;
		}
		
		/// <summary>
		/// Same retry loop as the primary key, but drawing from createConstraintIdentifier, the
		/// generator that check, index and implicit-relationship names also use.
		/// </summary>
		private System.String createUniqueKeyConstraintName()
		{
			System.String uniqueKeyConstraintName;
			do 
			{
				uniqueKeyConstraintName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createConstraintIdentifier(getName());
			}
			while (owningSchema.containsNonIndexConstraintWithAllStates(uniqueKeyConstraintName));
			return uniqueKeyConstraintName;
		}
		
		/// <summary>
		/// Same retry loop, using the foreign-key identifier generator and the schema-wide
		/// non-index constraint check.
		/// </summary>
		private System.String createForeignKeyConstraintName()
		{
			System.String foreignKeyConstraintName;
			do 
			{
				foreignKeyConstraintName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createForeignKeyIdentifier(getName());
			}
			while (owningSchema.containsNonIndexConstraintWithAllStates(foreignKeyConstraintName));
			return foreignKeyConstraintName;
		}
		
		/// <summary>
		/// Uses the same generator and the same schema-wide check as unique keys, so a check
		/// constraint can never take a name held by a unique key or foreign key.
		/// </summary>
		private System.String createCheckConstraintName()
		{
			System.String checkConstraintName;
			do 
			{
				checkConstraintName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createConstraintIdentifier(getName());
			}
			while (owningSchema.containsNonIndexConstraintWithAllStates(checkConstraintName));
			return checkConstraintName;
		}
		
		/// <summary>
		/// Retries against the schema's index constraints only, so an index can receive a name that
		/// a unique or check constraint already uses.
		/// </summary>
		public virtual System.String createIndexConstraintName()
		{
			System.String indexConstraintName;
			do 
			{
				indexConstraintName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createConstraintIdentifier(getName());
			}
			while (owningSchema.containsIndexConstraint(indexConstraintName));
			return indexConstraintName;
		}
		
		/// <summary>
		/// Retries against this table's columns only; the generator receives no table name.
		/// </summary>
		virtual internal System.String createColumnName()
		{
			System.String columnName;
			do 
			{
				columnName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createColumnIdentifier();
			}
			while (containsColumn(columnName));
			return columnName;
		}
		
		/// <summary>
		/// Tries owner name, underscore, column name once. For example, column CODE of table REGION
		/// gives REGION_CODE. If that is taken too, it falls back to a fully generated column name.
		/// </summary>
		virtual internal System.String createreferenceColumnName(IColumn referenceColumn)
		{
			System.String columnName = referenceColumn.getOwningEntity().getName() + "_" + referenceColumn.getName();
			if (containsColumn(columnName))
				columnName = createColumnName();
			return columnName;
		}
		
		/// <summary>
		/// The uniqueness check covers only this table's triggers, not other tables in the schema.
		/// </summary>
		public override System.String createTriggerName()
		{
			System.String triggerName;
			do 
			{
				triggerName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createTriggerIdentifier(getName());
			}
			while (containsTrigger(triggerName));
			return triggerName;
		}
		
		/// <summary>
		/// Uniqueness is checked only against this table's implicit relationships, although the
		/// generator is the shared constraint-identifier generator.
		/// </summary>
		virtual public System.String createImplicitRelationshipName()
		{
			System.String implicitRelationshipName;
			do 
			{
				implicitRelationshipName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createConstraintIdentifier(getName());
			}
			while (containsImplicitRelationship(implicitRelationshipName));
			return implicitRelationshipName;
		}
		
		/// <summary>
		/// Asks the schema for a fresh table name. If setName raises
		/// ElementNamespaceConflictException, the exception is swallowed and the old name stays, so
		/// the caller must compare the returned name to tell which happened.
		/// </summary>
		public virtual System.String rename()
		{
			try
			{
				setName(owningSchema.createTableName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}
		
		
		
		/// <summary>
		/// Called from ColumnFactory when the map builds the column. It marks the table modified
		/// and gives the column the next free ordinal position at that moment, not when the factory
		/// was created.
		/// </summary>
		private Column createColumn(System.String columnName, IUniqueIdentity uniqueIdentity)
		{
			modified();
			return new Column(columnName, uniqueIdentity, this, columns.queryNextAvailableOrdinalPosition());
		}
		
		/// <summary>
		/// The next private create methods are reached through the nested factories. The factories
		/// first convert interface arguments into concrete Table and Column objects.
		/// </summary>
		private ImplicitRelationship createImplicitRelationship(System.String relationshipName, IUniqueIdentity uniqueIdentity, Table owningReferenceConstraintTable)
		{
			return new ImplicitRelationship(relationshipName, uniqueIdentity, this, owningReferenceConstraintTable);
		}
		
		/// <summary>
		/// Key constraints receive only their columns, not this table; check constraints and
		/// triggers receive the table directly.
		/// </summary>
		private PrimaryKeyConstraint createPrimaryKeyConstraint(System.String primaryKeyConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns)
		{
			return new PrimaryKeyConstraint(primaryKeyConstraintName, uniqueIdentity, owningColumns);
		}
		
		private UniqueKeyConstraint createUniqueKeyConstraint(System.String uniqueKeyConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns)
		{
			return new UniqueKeyConstraint(uniqueKeyConstraintName, uniqueIdentity, owningColumns);
		}
		
		private ForeignKeyConstraint createForeignKeyConstraint(System.String foreignKeyConstraintName, IUniqueIdentity uniqueIdentity, UniqueConstraint uniqueConstraint, Column[] owningColumns)
		{
			return new ForeignKeyConstraint(foreignKeyConstraintName, uniqueIdentity, uniqueConstraint, owningColumns);
		}
		
		private CheckConstraint createCheckConstraint(System.String checkConstraintName, IUniqueIdentity uniqueIdentity)
		{
			return new CheckConstraint(checkConstraintName, uniqueIdentity, this);
		}
		
		private IndexConstraint createIndexConstraint(System.String indexConstraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns)
		{
			return new IndexConstraint(indexConstraintName, uniqueIdentity, owningColumns);
		}
		
		private Trigger createTrigger(System.String triggerName, IUniqueIdentity uniqueIdentity)
		{
			return new Trigger(triggerName, uniqueIdentity, this);
		}
		
		/// <summary>
		/// One fresh empty map per kind, called once per table from InitBlock.
		/// </summary>
		private UniqueConstraintHashMap createUniqueConstraintHashMap()
		{
			return new UniqueConstraintHashMap();
		}
		
		private ReferenceConstraintHashMap createReferenceConstraintHashMap()
		{
			return new ReferenceConstraintHashMap();
		}
		
		private ValueConstraintHashMap createValueConstraintHashMap()
		{
			return new ValueConstraintHashMap();
		}
		
		private IndexConstraintHashMap createIndexConstraintHashMap()
		{
			return new IndexConstraintHashMap();
		}
		
		private TriggerHashMap createTriggerHashMap()
		{
			return new TriggerHashMap();
		}
		
		private RelationshipHashMap createRelationshipHashMap()
		{
			return new RelationshipHashMap();
		}
		private System.String createDefaultTablespaceName()
		{
			return new StringBuilder("").ToString();
		}
		private System.String createDefaultAuditValue()
		{
			return new StringBuilder("").ToString();
		}
		private System.String createDefaultDataCaptureValue()
		{
			return new StringBuilder("").ToString();
		}
		private System.String createDefaultEncodingValue()
		{
			return new StringBuilder("").ToString();
		}
		
		/// <summary>
		/// Tables share the constraint type name list defined on Entity.
		/// </summary>
		public override System.String[] queryAvailableConstraintTypeNames()
		{
			return Entity.availableConstraintTypeNames;
		}
		
		/// <summary>
		/// The type code is used directly as an array index into that list, so a negative or
		/// out-of-range code throws IndexOutOfRangeException.
		/// </summary>
		public override System.String queryConstraintTypeName(sbyte constraintType)
		{
			return Entity.availableConstraintTypeNames[constraintType];
		}
		
		
		/// <summary>
		/// Returns the concrete constraint from the map matching the constraint's kind, tested in
		/// the order unique, reference, index. A constraint of none of these kinds raises the
		/// model's unchecked exception.
		/// </summary>
		virtual internal KeyConstraint getKeyConstraint(IKeyConstraint keyConstraint)
		{
			System.String keyConstraintName = keyConstraint.getName();
			if (keyConstraint.UniqueConstraint)
				return uniqueConstraints.get_Renamed(keyConstraintName);
			else if (keyConstraint.ReferenceConstraint)
				return referenceConstraints.get_Renamed(keyConstraintName);
			else if (keyConstraint.isIndexConstraint())
				return indexConstraints.get_Renamed(keyConstraintName);
			else
				throw createDataModelUncheckedException();
		}
		
		
		
		/// <summary>
		/// Detaches the table space and marks the table modified. This is the same effect as
		/// assigning null through AssociatedTableSpace.
		/// </summary>
		public virtual void  initialAssociatedTableSpace()
		{
			this.associatedTableSpace = null;
			modified();
		}
		/// <summary>
		/// Slot trio for the "Has_Like_Statement" boolean, with the same get/update/set split as
		/// the other slots.
		/// </summary>
		private bool getHasLikeStatementData()
		{
			return getBooleanData("Has_Like_Statement");
		}
		
		private void updateHasLikeStatementData(bool hasLikeStatement)
		{
			setBooleanData("Has_Like_Statement", hasLikeStatement, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setHasLikeStatementData(bool hasLikeStatement, sbyte updateState)
		{
			setBooleanData("Has_Like_Statement", hasLikeStatement, updateState);
		}
		
		/// <summary>
		/// Public pair over the "Has_Like_Statement" slot; the setter records the write with
		/// UPDATE_STATE.
		/// </summary>
		public virtual void setHasLikeStatement(bool likeStatement)
		{
			updateHasLikeStatementData(likeStatement);
		}
		
		public virtual bool HasLikeStatement()
		{
			return getHasLikeStatementData();
		}
		
		/// <summary>
		/// Slot trio behind the LikeTableName property.
		/// </summary>
		private System.String getLikeTableNameData()
		{
			return getStringData("Like_Tablename");			
		}
		
		private void  updateLikeTableNameData(System.String name)
		{
			setStringData("Like_Tablename", name, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLikeTableNameData(System.String name, sbyte updateState)
		{
			setStringData("Like_Tablename", name, updateState);
		}
		
		
		/// <summary>
		/// Slot trio behind LikeIncludeIdentity and LikeIncludeIndentity.
		/// </summary>
		private bool getLikeIncludeIdentityData()
		{
			return getBooleanData("Like_Include_Identity");
		}
		
		private void  updateLikeIncludeIdentityData(bool flag)
		{
			setBooleanData("Like_Include_Identity", flag, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLikeIncludeIdentityData(bool flag, sbyte updateState)
		{
			setBooleanData("Like_Include_Identity", flag, updateState);			
		}
		/// <summary>
		/// Slot trio behind LikeColumnAttr.
		/// </summary>
		private bool getLikeColumnAttrData()
		{
			return getBooleanData("Like_Column_Attr");			
		}
		
		private void  updateLikeColumnAttrData(bool flag)
		{
			setBooleanData("Like_Column_Attr", flag, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setLikeColumnAttrData(bool flag, sbyte updateState)
		{
			setBooleanData("Like_Column_Attr", flag, updateState);
		}
		/// <summary>
		/// Visits only this table, with none of its children. A table that also implements
		/// IAUXTable is visited through that overload instead of the ITable one. The visitor must
		/// also implement IDataModelVisitor, or the cast throws InvalidCastException.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			if (this is IAUXTable)
				((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor)dataModelVisitor).visit((IAUXTable) this);
			else
				((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor)dataModelVisitor).visit((ITable) this);
		}
		
		/// <summary>
		/// Dependent-first order: check constraints, then implicit relationships, then whatever the
		/// base accept visits, and the table itself last. Nothing is visited when acceptVisitor()
		/// returns false.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				// Both walks use the plain enumerate. Each child is cast to
				// IDataModelVisitorAcceptor and runs its own accept.
				valueConstraints.enumerate(new AnonymousClassIValueConstraintConsumer(dataModelVisitor, this));
				implicitRelationships.enumerate(new AnonymousClassIRelationshipConsumer5(dataModelVisitor, this));
				base.accept(dataModelVisitor);
				
				// Same IAUXTable-or-ITable dispatch as acceptForSelfOnly, reached only after all
				// dependents have been visited.
				if (this is IAUXTable)
					((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor)dataModelVisitor).visit((IAUXTable) this);
				else
					((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor)dataModelVisitor).visit((ITable) this);
			}
		}
		
		/// <summary>
		/// A name is valid when its length does not exceed the database's MaxLength. With MaxLength
		/// 18, CUSTOMER_ADDRESSES (18 characters) passes and CUSTOMER_ADDRESSES2 (19) fails.
		/// </summary>
		internal override bool queryThisNameLengthValid(System.String name)
		{
			int maxLen = owningSchema.owningDatabase.MaxLength;
			return maxLen >= name.Length;
		}
		
		/// <summary>
		/// A shortened name is allowed only when the schema's code-name map does not already
		/// contain it.
		/// </summary>
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			NameHashMap codeMap = owningSchema.CodeNameMap;
			return !codeMap.contains(shortname);
		}
		
		/// <summary>
		/// Removes this table's entry from the schema's code-name map, keyed by its unique
		/// identity's identifier. It returns false when the identifier is null or nothing was
		/// stored under it.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			NameHashMap codeNameMap = owningSchema.CodeNameMap;
			System.String identifier = getUniqueIdentity().Identifier;
			if (identifier != null)
			{
				System.String currentName = codeNameMap.remove(identifier);
				return (currentName != null)?true:false;
			}
			return false;
		}
		
		/// <summary>
		/// For tables this override reports success without adding anything to any map.
		/// </summary>
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			return true;
		}
		
		
		/// <summary>
		/// Adds a column's short name and full name to the inherited shortened-name map and returns
		/// that map's add result.
		/// </summary>
		internal virtual bool addColumnSQLNameToColumnNameMap(System.String shortenName, System.String name)
		{
			NameHashMap columnNameMap = ShortenNameMap;
			return columnNameMap.add(shortenName, name);
		}
		
		/// <summary>
		/// Snapshots the elements currently flagged Removed into three lists. Index 0 holds key
		/// constraints, index 1 columns and index 2 triggers. The walks use the enumerateAll and
		/// WithAllState variants rather than the existent-only ones.
		/// </summary>
		public virtual ArrayList[] storeRemovedElements()
		{
			RemovedConstraintConsumer removedConstraint = new RemovedConstraintConsumer(this);
			enumerateAllKeyConstraints(removedConstraint);
			
			RemovedColumnConsumer removedColumn = new RemovedColumnConsumer(this);
			enumerateColumnsWithAllState(removedColumn);
			
			ArrayList removedTriggers = new ArrayList(10);
			enumerateTriggersWithAllState(new AnonymousClassITriggerConsumer(removedTriggers, this));
			
			// resetRemovedElementState reads the lists by these exact indexes, so the order must
			// not change.
			ArrayList[] removedElements = new ArrayList[3];
			removedElements[0] = removedConstraint.RemovedConstraintsVector;
			removedElements[1] = removedColumn.RemovedColumnVector;
			removedElements[2] = removedTriggers;
			
			return removedElements;
		}
		
		/// <summary>
		/// Expects the three-list array built by storeRemovedElements. For every stored element it
		/// looks up whatever this table now holds under the same name and forces that element back
		/// to removed, then empties all three lists.
		/// </summary>
		public virtual void  resetRemovedElementState(ArrayList[] removedElements)
		{
			// A stored constraint is matched by name only, so an element later added under a
			// reused name is the one that gets forced to removed.
			for (int count = 0; count < removedElements[0].Count; count++)
			{
				IKeyConstraint aConstraint = (IKeyConstraint) removedElements[0][count];
				IUniqueConstraint uniqueConstraint = null;
				IIndexConstraint indexConstraint = null;
				IReferenceConstraint referenceConstraint = null;
				if (aConstraint != null)
				{
					// A stored key constraint is looked up as a unique constraint, as a reference
					// constraint and as an index constraint. Whichever map holds that name gets its
					// element forced back to removed.
					uniqueConstraint = getUniqueConstraint(aConstraint.getName());
					referenceConstraint = getReferenceConstraint(aConstraint.getName());
					indexConstraint = getIndexConstraint(aConstraint.getName());
				}
				if (uniqueConstraint != null)
					uniqueConstraint.forceToRemoved();
				
				if (referenceConstraint != null)
					referenceConstraint.forceToRemoved();
				
				if (indexConstraint != null)
					indexConstraint.forceToRemoved();
			}
			
			// Columns are matched by name through getColumn. A name with no current column leaves
			// aColumn null and is skipped.
			for (int count = 0; count < removedElements[1].Count; count++)
			{
				IColumn aColumn = (IColumn) removedElements[1][count];
				if (aColumn != null)
					aColumn = getColumn(aColumn.getName());
				
				if (aColumn != null)
					aColumn.forceToRemoved();
			}
			
			// Triggers follow the same name-based lookup and skip as columns.
			for (int count = 0; count < removedElements[2].Count; count++)
			{
				ITrigger aTrigger = (ITrigger) removedElements[2][count];
				if (aTrigger != null)
					aTrigger = getTrigger(aTrigger.getName());
				
				if (aTrigger != null)
					aTrigger.forceToRemoved();
			}
			
			// Clearing the lists afterwards means a second call with the same array does nothing.
			removedElements[0].RemoveRange(0, removedElements[0].Count);
			removedElements[1].RemoveRange(0, removedElements[1].Count);
			removedElements[2].RemoveRange(0, removedElements[2].Count);
		}
		/// <summary>
		/// Runs once before the first Table is created. It defines eight named slots, and every
		/// slot name here must match the string used by that slot's get/set helpers.
		/// </summary>
		static Table()
		{
			// The capacity of 8 equals the number of defineShape calls below. Slots read through
			// the same accessor family (string, byte or boolean) are defined with the same second
			// argument.
			tableShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(8);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("tablespaceName", 0);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("Audit", 1);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("DataCapture", 1);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("Encoding", 1);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("Has_Like_Statement", 5);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("Like_Tablename", 0);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("Like_Include_Identity", 5);
			((IOrderedNamedDataCollectionShapeDesigner) tableShape).defineShape("Like_Column_Attr", 5);
		}
		/// <summary>
		/// Captures the arguments of addColumn so that the column map can build the Column later
		/// through createStateGraphVertex, which calls the table's private createColumn.
		/// </summary>
		public class ColumnFactory:IStateGraphVertexFactory
		{
			private System.String columnName;
			private IUniqueIdentity uniqueIdentity;
			private Table enclosingInstance;
			public ColumnFactory(System.String columnName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				InitBlock(columnName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String columnName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				this.columnName = columnName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createColumn(columnName, uniqueIdentity);
			}
		}
		/// <summary>
		/// Holds the other table as an interface. createStateGraphVertex resolves it through the
		/// owning database's getTable before building the relationship.
		/// </summary>
		public class ImplicitRelationshipFactory:IStateGraphVertexFactory
		{
			private System.String implicitRelationshipName;
			private IUniqueIdentity uniqueIdentity;
			private ITable owningReferenceConstraintTable;
			private Table enclosingInstance;
			public ImplicitRelationshipFactory(System.String implicitRelationshipName, IUniqueIdentity uniqueIdentity, ITable owningReferenceConstraintTable, Table enclosingInstance)
			{
				InitBlock(implicitRelationshipName, uniqueIdentity, owningReferenceConstraintTable, enclosingInstance);
			}
			private void  InitBlock(System.String implicitRelationshipName, IUniqueIdentity uniqueIdentity, ITable owningReferenceConstraintTable, Table enclosingInstance)
			{
				this.implicitRelationshipName = implicitRelationshipName;
				this.uniqueIdentity = uniqueIdentity;
				this.owningReferenceConstraintTable = owningReferenceConstraintTable;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createImplicitRelationship(implicitRelationshipName, uniqueIdentity, Enclosing_Instance.owningSchema.owningDatabase.getTable(owningReferenceConstraintTable));
			}
		}
		/// <summary>
		/// Used by removeAllImplicitRelationships. Each relationship is told to remove itself from
		/// its owner.
		/// </summary>
		private class AnonymousClassIRelationshipConsumer:IRelationshipConsumer
		{
			private Table enclosingInstance;
			public AnonymousClassIRelationshipConsumer(Table enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Table enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship implicitRelationship)
			{
				implicitRelationship.removeFromOwner();
			}
		}
		/// <summary>
		/// Keeps the columns as interfaces and turns them into this table's concrete Column objects
		/// with getColumns only when the vertex is built.
		/// </summary>
		public class PrimaryKeyConstraintFactory:IStateGraphVertexFactory
		{
			private System.String primaryKeyConstraintName;
			private IUniqueIdentity uniqueIdentity;
			private IColumn[] owningColumnInterfaces;
			private Table enclosingInstance;
			public PrimaryKeyConstraintFactory(System.String primaryKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces, Table enclosingInstance)
			{
				InitBlock(primaryKeyConstraintName, uniqueIdentity, owningColumnInterfaces, enclosingInstance);
			}
			private void  InitBlock(System.String primaryKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces, Table enclosingInstance)
			{
				this.primaryKeyConstraintName = primaryKeyConstraintName;
				this.uniqueIdentity = uniqueIdentity;
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createPrimaryKeyConstraint(primaryKeyConstraintName, uniqueIdentity, Enclosing_Instance.getColumns(owningColumnInterfaces));
			}
		}
		/// <summary>
		/// Used after a primary key is added. Each implicit relationship is promoted onto the new
		/// key through the data model.
		/// </summary>
		private class AnonymousClassIRelationshipConsumer1:IRelationshipConsumer
		{
			private IPrimaryKeyConstraint primaryKeyConstraint;
			private Table enclosingInstance;
			public AnonymousClassIRelationshipConsumer1(IPrimaryKeyConstraint primaryKeyConstraint, Table enclosingInstance)
			{
				InitBlock(primaryKeyConstraint, enclosingInstance);
			}
			private void  InitBlock(IPrimaryKeyConstraint primaryKeyConstraint, Table enclosingInstance)
			{
				this.primaryKeyConstraint = primaryKeyConstraint;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship implicitRelationship)
			{
				Enclosing_Instance.getDataModel().promoteRelationship((IImplicitRelationship) implicitRelationship, primaryKeyConstraint);
			}
		}
		/// <summary>
		/// Same deferred construction as PrimaryKeyConstraintFactory, producing a
		/// UniqueKeyConstraint.
		/// </summary>
		public class UniqueKeyConstraintFactory:IStateGraphVertexFactory
		{
			private System.String uniqueKeyConstraintName;
			private IUniqueIdentity uniqueIdentity;
			private IColumn[] owningColumnInterfaces;
			private Table enclosingInstance;
			public UniqueKeyConstraintFactory(System.String uniqueKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces, Table enclosingInstance)
			{
				InitBlock(uniqueKeyConstraintName, uniqueIdentity, owningColumnInterfaces, enclosingInstance);
			}
			private void  InitBlock(System.String uniqueKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces, Table enclosingInstance)
			{
				this.uniqueKeyConstraintName = uniqueKeyConstraintName;
				this.uniqueIdentity = uniqueIdentity;
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createUniqueKeyConstraint(uniqueKeyConstraintName, uniqueIdentity, Enclosing_Instance.getColumns(owningColumnInterfaces));
			}
		}
		/// <summary>
		/// Used after a unique key is added while the table has no primary key, to promote each
		/// relationship onto that unique key.
		/// </summary>
		private class AnonymousClassIRelationshipConsumer2:IRelationshipConsumer
		{
			private IUniqueKeyConstraint uniqueKeyConstraint;
			private Table enclosingInstance;
			public AnonymousClassIRelationshipConsumer2(IUniqueKeyConstraint uniqueKeyConstraint, Table enclosingInstance)
			{
				InitBlock(uniqueKeyConstraint, enclosingInstance);
			}
			private void  InitBlock(IUniqueKeyConstraint uniqueKeyConstraint, Table enclosingInstance)
			{
				this.uniqueKeyConstraint = uniqueKeyConstraint;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship implicitRelationship)
			{
				Enclosing_Instance.getDataModel().promoteRelationship((IImplicitRelationship) implicitRelationship, uniqueKeyConstraint);
			}
		}
		/// <summary>
		/// Resolves two things at build time: the referenced unique constraint through the schema,
		/// and this table's own columns.
		/// </summary>
		public class ForeignKeyConstraintFactory:IStateGraphVertexFactory
		{
			private IUniqueConstraint uniqueConstraintInterface;
			private IColumn[] owningColumnInterfaces;
			private System.String foreignKeyConstraintName;
			private IUniqueIdentity uniqueIdentity;
			private Table enclosingInstance;
			public ForeignKeyConstraintFactory(IUniqueConstraint uniqueConstraintInterface, IColumn[] owningColumnInterfaces, System.String foreignKeyConstraintName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				InitBlock(uniqueConstraintInterface, owningColumnInterfaces, foreignKeyConstraintName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(IUniqueConstraint uniqueConstraintInterface, IColumn[] owningColumnInterfaces, System.String foreignKeyConstraintName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				this.uniqueConstraintInterface = uniqueConstraintInterface;
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.foreignKeyConstraintName = foreignKeyConstraintName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				UniqueConstraint uniqueConstraint = Enclosing_Instance.owningSchema.getUniqueConstraint(uniqueConstraintInterface);
				Column[] columns = Enclosing_Instance.getColumns(owningColumnInterfaces);
				return Enclosing_Instance.createForeignKeyConstraint(foreignKeyConstraintName, uniqueIdentity, uniqueConstraint, columns);
			}
		}
		/// <summary>
		/// Captures name and identity for a check constraint owned by this table.
		/// </summary>
		public class CheckConstraintFactory:IStateGraphVertexFactory
		{
			private System.String checkConstraintName;
			private IUniqueIdentity uniqueIdentity;
			private Table enclosingInstance;
			public CheckConstraintFactory(System.String checkConstraintName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				InitBlock(checkConstraintName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String checkConstraintName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				this.checkConstraintName = checkConstraintName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createCheckConstraint(checkConstraintName, uniqueIdentity);
			}
		}
		/// <summary>
		/// Captures name and identity for a trigger owned by this table.
		/// </summary>
		public class TriggerFactory:IStateGraphVertexFactory
		{
			private System.String triggerName;
			private IUniqueIdentity uniqueIdentity;
			private Table enclosingInstance;
			public TriggerFactory(System.String triggerName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				InitBlock(triggerName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String triggerName, IUniqueIdentity uniqueIdentity, Table enclosingInstance)
			{
				this.triggerName = triggerName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createTrigger(triggerName, uniqueIdentity);
			}
		}
		/// <summary>
		/// Used by migrateOtherUniqueConstraintToChildTable when a primary key remains after a
		/// removal; it promotes each relationship onto that key.
		/// </summary>
		private class AnonymousClassIRelationshipConsumer3:IRelationshipConsumer
		{
			private IPrimaryKeyConstraint primaryKeyConstraint;
			private Table enclosingInstance;
			public AnonymousClassIRelationshipConsumer3(IPrimaryKeyConstraint primaryKeyConstraint, Table enclosingInstance)
			{
				InitBlock(primaryKeyConstraint, enclosingInstance);
			}
			private void  InitBlock(IPrimaryKeyConstraint primaryKeyConstraint, Table enclosingInstance)
			{
				this.primaryKeyConstraint = primaryKeyConstraint;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship implicitRelationship)
			{
				Enclosing_Instance.getDataModel().promoteRelationship((IImplicitRelationship) implicitRelationship, primaryKeyConstraint);
			}
		}
		/// <summary>
		/// Used by migrateOtherUniqueConstraintToChildTable when no primary key remains; it
		/// promotes each relationship onto the suggested unique key.
		/// </summary>
		private class AnonymousClassIRelationshipConsumer4:IRelationshipConsumer
		{
			private IUniqueKeyConstraint uniqueKeyConstraint;
			private Table enclosingInstance;
			public AnonymousClassIRelationshipConsumer4(IUniqueKeyConstraint uniqueKeyConstraint, Table enclosingInstance)
			{
				InitBlock(uniqueKeyConstraint, enclosingInstance);
			}
			private void  InitBlock(IUniqueKeyConstraint uniqueKeyConstraint, Table enclosingInstance)
			{
				this.uniqueKeyConstraint = uniqueKeyConstraint;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship implicitRelationship)
			{
				Enclosing_Instance.getDataModel().promoteRelationship((IImplicitRelationship) implicitRelationship, uniqueKeyConstraint);
			}
		}
		/// <summary>
		/// Same deferred construction as the key factories, producing an IndexConstraint over this
		/// table's concrete columns.
		/// </summary>
		public class IndexConstraintFactory:IStateGraphVertexFactory
		{
			private System.String indexConstraintName;
			private IUniqueIdentity uniqueIdentity;
			private IColumn[] owningColumnInterfaces;
			private Table enclosingInstance;
			public IndexConstraintFactory(System.String indexConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces, Table enclosingInstance)
			{
				InitBlock(indexConstraintName, uniqueIdentity, owningColumnInterfaces, enclosingInstance);
			}
			private void  InitBlock(System.String indexConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumnInterfaces, Table enclosingInstance)
			{
				this.indexConstraintName = indexConstraintName;
				this.uniqueIdentity = uniqueIdentity;
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createIndexConstraint(indexConstraintName, uniqueIdentity, Enclosing_Instance.getColumns(owningColumnInterfaces));
			}
		}
		/// <summary>
		/// Adapter used by enumerateRelationships to turn key constraints into relationships.
		/// </summary>
		private class AnonymousClassIKeyConstraintConsumer:IKeyConstraintConsumer
		{
			private IRelationshipConsumer relationshipConsumer;
			private Table enclosingInstance;
			public AnonymousClassIKeyConstraintConsumer(IRelationshipConsumer relationshipConsumer, Table enclosingInstance)
			{
				InitBlock(relationshipConsumer, enclosingInstance);
			}
			private void  InitBlock(IRelationshipConsumer relationshipConsumer, Table enclosingInstance)
			{
				this.relationshipConsumer = relationshipConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Unique constraints pass on all the relationships they enumerate. A foreign key
			/// passes on its one relationship. Other reference constraints and index constraints
			/// are ignored.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				if (keyConstraint.UniqueConstraint)
					((IUniqueConstraint)keyConstraint).enumerateRelationships(relationshipConsumer);
				else if (keyConstraint.isForeignKeyConstraint())
					relationshipConsumer.consumeRelationship(((IReferenceConstraint)keyConstraint).getRelationship());
			}
			
		}
		/// <summary>
		/// Adapter for enumerateAllOwnedUniqueConstraintRelationships; each unique constraint
		/// enumerates all of its relationships into the caller's consumer.
		/// </summary>
		private class AnonymousClassIUniqueConstraintConsumer:IUniqueConstraintConsumer
		{
			private IRelationshipConsumer relationshipConsumer;
			private Table enclosingInstance;
			public AnonymousClassIUniqueConstraintConsumer(IRelationshipConsumer relationshipConsumer, Table enclosingInstance)
			{
				InitBlock(relationshipConsumer, enclosingInstance);
			}
			private void  InitBlock(IRelationshipConsumer relationshipConsumer, Table enclosingInstance)
			{
				this.relationshipConsumer = relationshipConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				uniqueConstraint.enumerateAllRelationships(relationshipConsumer);
			}
		}
		/// <summary>
		/// The next three adapters let one key-constraint consumer receive unique, reference and
		/// index constraints in turn during enumerateKeyConstraints.
		/// </summary>
		private class AnonymousClassIUniqueConstraintConsumer1:IUniqueConstraintConsumer
		{
			private IKeyConstraintConsumer keyConstraintConsumer;
			private Table enclosingInstance;
			public AnonymousClassIUniqueConstraintConsumer1(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				keyConstraintConsumer.consumeKeyConstraint(uniqueConstraint);
			}
		}
		private class AnonymousClassIReferenceConstraintConsumer:IReferenceConstraintConsumer
		{
			private IKeyConstraintConsumer keyConstraintConsumer;
			private Table enclosingInstance;
			public AnonymousClassIReferenceConstraintConsumer(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeReferenceConstraint(IReferenceConstraint referenceConstraint)
			{
				keyConstraintConsumer.consumeKeyConstraint(referenceConstraint);
			}
		}
		private class AnonymousClassIIndexConstraintConsumer:IIndexConstraintConsumer
		{
			private IKeyConstraintConsumer keyConstraintConsumer;
			private Table enclosingInstance;
			public AnonymousClassIIndexConstraintConsumer(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeIndexConstraint(IIndexConstraint indexConstraint)
			{
				keyConstraintConsumer.consumeKeyConstraint(indexConstraint);
			}
		}
		/// <summary>
		/// The next three adapters do the same for enumerateAllKeyConstraints, which walks the maps
		/// with plain enumerate.
		/// </summary>
		private class AnonymousClassIUniqueConstraintConsumer2:IUniqueConstraintConsumer
		{
			private IKeyConstraintConsumer keyConstraintConsumer;
			private Table enclosingInstance;
			public AnonymousClassIUniqueConstraintConsumer2(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				keyConstraintConsumer.consumeKeyConstraint(uniqueConstraint);
			}
		}
		private class AnonymousClassIReferenceConstraintConsumer1:IReferenceConstraintConsumer
		{
			private IKeyConstraintConsumer keyConstraintConsumer;
			private Table enclosingInstance;
			public AnonymousClassIReferenceConstraintConsumer1(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeReferenceConstraint(IReferenceConstraint referenceConstraint)
			{
				keyConstraintConsumer.consumeKeyConstraint(referenceConstraint);
			}
		}
		private class AnonymousClassIIndexConstraintConsumer1:IIndexConstraintConsumer
		{
			private IKeyConstraintConsumer keyConstraintConsumer;
			private Table enclosingInstance;
			public AnonymousClassIIndexConstraintConsumer1(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, Table enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeIndexConstraint(IIndexConstraint indexConstraint)
			{
				keyConstraintConsumer.consumeKeyConstraint(indexConstraint);
			}
		}
		/// <summary>
		/// Passes the dependent-first visitor down into each check constraint during accept.
		/// </summary>
		private class AnonymousClassIValueConstraintConsumer:IValueConstraintConsumer
		{
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private Table enclosingInstance;
			public AnonymousClassIValueConstraintConsumer(IDataModelDependentFirstVisitor dataModelVisitor, Table enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Table enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeValueConstraint(IValueConstraint valueConstraint)
			{
				((IDataModelVisitorAcceptor)valueConstraint).accept(dataModelVisitor);
			}
		}
		/// <summary>
		/// Passes the dependent-first visitor down into each implicit relationship during accept.
		/// </summary>
		private class AnonymousClassIRelationshipConsumer5:IRelationshipConsumer
		{
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private Table enclosingInstance;
			public AnonymousClassIRelationshipConsumer5(IDataModelDependentFirstVisitor dataModelVisitor, Table enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Table enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeRelationship(IRelationship relationship)
			{
				((IDataModelVisitorAcceptor)relationship).accept(dataModelVisitor);
			}
		}
		/// <summary>
		/// Appends each trigger flagged Removed to the list that storeRemovedElements places at
		/// index 2.
		/// </summary>
		private class AnonymousClassITriggerConsumer:ITriggerConsumer
		{
			private ArrayList removedTriggers;
			private Table enclosingInstance;
			public AnonymousClassITriggerConsumer(ArrayList removedTriggers, Table enclosingInstance)
			{
				InitBlock(removedTriggers, enclosingInstance);
			}
			private void  InitBlock(ArrayList removedTriggers, Table enclosingInstance)
			{
				this.removedTriggers = removedTriggers;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeTrigger(ITrigger aTrigger)
			{
				if (aTrigger.Removed)
					removedTriggers.Add(aTrigger);
			}
		}
		/// <summary>
		/// Remembers the last column in enumeration order that can be in a unique key. With columns
		/// A (qualifies), B (does not) and C (qualifies), the suggestion is C.
		/// </summary>
		private class FindSuggestedColumnForUniqueKeyConstraint:IColumnConsumer
		{
			virtual public bool SuggestedColumnAvailable
			{
				get
				{
					return !(suggestedColumn == null);
				}
				
			}
			virtual public IColumn SuggestedColumn
			{
				get
				{
					return suggestedColumn;
				}
				
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Table enclosingInstance;
			private IColumn suggestedColumn;
			public FindSuggestedColumnForUniqueKeyConstraint(Table enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Table enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Each qualifying column overwrites the previous one, so later columns win.
			/// </summary>
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.queryCanBeInUniqueKeyConstraint())
					suggestedColumn = column;
			}
		}
		/// <summary>
		/// Remembers the last unique constraint in enumeration order for which
		/// isUniqueKeyConstraint is true. It stays null when the map holds no such constraint.
		/// </summary>
		private class FindSuggestedUniqueKeyConstraint:IUniqueConstraintConsumer
		{
			virtual public bool SuggestedUniqueConstraintAvailable
			{
				get
				{
					return !(suggestedUniqueConstraint == null);
				}
				
			}
			virtual internal IUniqueConstraint SuggestedUniqueConstraint
			{
				get
				{
					return suggestedUniqueConstraint;
				}
				
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Table enclosingInstance;
			private IUniqueConstraint suggestedUniqueConstraint;
			public FindSuggestedUniqueKeyConstraint(Table enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Table enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				if (uniqueConstraint.isUniqueKeyConstraint())
					suggestedUniqueConstraint = uniqueConstraint;
			}
		}
		/// <summary>
		/// Collects key constraints flagged Removed into a list created with room for 10, which
		/// storeRemovedElements places at index 0.
		/// </summary>
		private class RemovedConstraintConsumer:IKeyConstraintConsumer
		{
			virtual public ArrayList RemovedConstraintsVector
			{
				get
				{
					return removedConstrains;
				}
				
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Table enclosingInstance;
			private ArrayList removedConstrains;
			public RemovedConstraintConsumer(Table enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Table enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				removedConstrains = new ArrayList(10);
			}
			/// <summary>
			/// Constraints not flagged Removed are skipped.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint aConstraint)
			{
				if (aConstraint.Removed)
					removedConstrains.Add(aConstraint);
			}
		}
		/// <summary>
		/// Collects columns flagged Removed, which storeRemovedElements places at index 1.
		/// </summary>
		private class RemovedColumnConsumer:IColumnConsumer
		{
			virtual public ArrayList RemovedColumnVector
			{
				get
				{
					return removedColumns;
				}
				
			}
			virtual public Table Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Table enclosingInstance;
			private ArrayList removedColumns;
			public RemovedColumnConsumer(Table enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Table enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				removedColumns = new ArrayList(10);
			}
			public virtual void  consumeColumn(IColumn aColumn)
			{
				if (aColumn.Removed)
					removedColumns.Add(aColumn);
			}
		}
	}
}
