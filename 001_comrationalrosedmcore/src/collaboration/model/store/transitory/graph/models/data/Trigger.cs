/*
 * Represents a database trigger as a data model graph vertex whose attributes (event flags, type,
 * action body, when clause and referencing names) live in a named-slot store laid out by the
 * static triggerShape. Each attribute has a private getter, an update form that writes with
 * UPDATE_STATE, and a set form taking an explicit state, which InitBlock uses with
 * INITIALIZE_VALUE to seed defaults. A trigger belongs to an Entity: a Table, a View, or the
 * entity of its first update-key column. It defers name uniqueness, renaming, short-name
 * bookkeeping and length limits to that entity and its schema's database. The update key columns
 * are held in owningColumns.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	
	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
	
	internal class Trigger : AbstractDataModelElement, ITrigger {
		/// <summary>
		/// Update key columns; replaced with a fresh list by InitBlock, so every constructor must
		/// call InitBlock before using it.
		/// </summary>
		internal ColumnList owningColumns;
		internal Entity owningEntity;
		/// <summary>
		/// Built once in the static constructor, before any instance, because every constructor
		/// passes it to the base class.
		/// </summary>
		private static IOrderedNamedDataCollectionShape triggerShape;

		/// <summary>
		/// Seeds defaults: trigger type 0, insert event only, statement level (isRow false), and
		/// empty old and new table references. actionBody, whenClause and the row references are
		/// not seeded here.
		/// </summary>
		private void InitBlock() {

			setTriggerTypeData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsInsertEventData(true, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsUpdateEventData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsDeleteEventData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setIsRowData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setReferenceOldTableData(new System.Text.StringBuilder("").ToString(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setReferenceNewTableData(new System.Text.StringBuilder("").ToString(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
			owningColumns = createColumnList();
		}
		
		/// <summary>
		/// Setting goes through the update form, so changes after construction are written with
		/// UPDATE_STATE rather than INITIALIZE_VALUE.
		/// </summary>
		public virtual sbyte TriggerType
		{
		    set { updateTriggerTypeData(value);}
		    get { return getTriggerTypeData(); }
		}

		public virtual bool InsertEvent
		{
		    set { updateIsInsertEventData(value);}
		    get { return getIsInsertEventData();}
		}

		public virtual bool UpdateEvent
		{
		    set { updateIsUpdateEventData(value);}
		    get { return getIsUpdateEventData();}
		}

		public virtual bool DeleteEvent
		{
		    set { updateIsDeleteEventData(value);}
		    get { return getIsDeleteEventData(); }
		}

		public virtual String ActionBody
		{
		    set { updateActionBodyData(value);}
		    get { return getActionBodyData(); }
		}

		/// <summary>
		/// IsRow is write-only and Row is read-only; both read or write the same isRow slot.
		/// </summary>
		public virtual bool IsRow
		{
		    set { updateIsRowData(value); }
		}

		public virtual bool Row
		{
		    get { return getIsRowData();}
		}

		public virtual String ReferenceOldTable
		{
		    set
			{
				updateReferenceOldTableData(value);
			}
			get
			{
				return getReferenceOldTableData();
			}
		}

		public virtual String ReferenceNewTable
		{
		    set
			{
				updateReferenceNewTableData(value);
			}
			get
			{
				return getReferenceNewTableData();
			}
		}
		

		public virtual String ReferenceOldRow
		{
		    set
			{
				updateReferenceOldRowData(value);
			}
			get
			{ 
				return getReferenceOldRowData();
			}
		}
		

		public virtual String ReferenceNewRow
		{
		    set
			{
				updateReferenceNewRowData(value);
			}
			get
			{ 
				return getReferenceNewRowData();
			}
			
		}
		
		public virtual String WhenClause
		{
		    set { updateWhenClauseData(value);}
		    get { return getWhenClauseData();}
		}

		/// <summary>
		/// Not stored: the setter discards its value and the getter always returns an empty string.
		/// </summary>
		public virtual String ReferencePart
		{
		    set {}
		    get { return String.Empty; }
		}

		public virtual int UpdateKeylistCount
		{
		    get { return owningColumns.size();}
		}

		/// <summary>
		/// Appends to the existing list rather than replacing it, and has no getter; use getColumns
		/// to read the list.
		/// </summary>
		public virtual IColumn[] UpdateKeylist
		{
		    set { addColumnsToUpdateKeylist(value);}
		}

		public override bool ShortNameElement
		{
			get { return true;} 
		}
		

		/// <summary>
		/// Owning entity is the table itself; the update key list starts empty.
		/// </summary>
		internal Trigger(String triggerName, IUniqueIdentity uniqueIdentity, Table owningTable) : base(triggerName, uniqueIdentity, owningTable.getDataModel(), (DataGraphVertex) owningTable, triggerShape) {
			InitBlock();
			this.owningEntity = owningTable;
		}
		
		/// <summary>
		/// owningColumns[0] supplies the data model, so the array must be non-empty. The parameter
		/// shadows the field, so UpdateKeylist fills this.owningColumns, whose first element is
		/// then owningColumns[0] and supplies the owning entity.
		/// </summary>
		internal Trigger(String triggerName, IUniqueIdentity uniqueIdentity, Column[] owningColumns) : base(triggerName, uniqueIdentity, owningColumns[0].getDataModel(), (DataGraphVertex[]) owningColumns, triggerShape) {
			InitBlock();
			UpdateKeylist = owningColumns;
			owningEntity = ((Column) this.owningColumns.firstElement()).owningEntity;
		}

		/// <summary>
		/// Owning entity is the view; the update key list starts empty.
		/// </summary>
		internal Trigger(String triggerName, IUniqueIdentity uniqueIdentity, View owningView) : base(triggerName, uniqueIdentity, owningView.getDataModel(), (DataGraphVertex) owningView, triggerShape) {
			InitBlock();
			this.owningEntity = owningView;
		}
		
		private String getActionBodyData() {
			return getStringData("actionBody");
		}
		
		private void updateActionBodyData(String actionBody) {
			setStringData("actionBody", actionBody, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void setActionBodyData(String actionBody, sbyte updateState) {
			setStringData("actionBody", actionBody, updateState);
		}
		
		private bool getIsDeleteEventData() {
			return getBooleanData("isDeleteEvent");
		}
		
		private void updateIsDeleteEventData(bool isDeleteEvent) {
			setBooleanData("isDeleteEvent", isDeleteEvent, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setIsDeleteEventData(bool isDeleteEvent, sbyte updateState) {
			setBooleanData("isDeleteEvent", isDeleteEvent, updateState);
		}
		
		private bool getIsInsertEventData() {
			return getBooleanData("isInsertEvent");
		}
		
		private void updateIsInsertEventData(bool isInsertEvent) {
			setBooleanData("isInsertEvent", isInsertEvent, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setIsInsertEventData(bool isInsertEvent, sbyte updateState) {
			setBooleanData("isInsertEvent", isInsertEvent, updateState);
		}
		
		private bool getIsUpdateEventData() {
			return getBooleanData("isUpdateEvent");
		}
		
		private void updateIsUpdateEventData(bool isUpdateEvent) {
			setBooleanData("isUpdateEvent", isUpdateEvent, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setIsUpdateEventData(bool isUpdateEvent, sbyte updateState) {
			setBooleanData("isUpdateEvent", isUpdateEvent, updateState);
		}
		
		private bool getIsRowData() {
			return getBooleanData("isRow");
		}
		
		private void updateIsRowData(bool isRow) {
			setBooleanData("isRow", isRow, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setIsRowData(bool isRow, sbyte updateState) {
			setBooleanData("isRow", isRow, updateState);
		}
		
		private String getReferenceNewRowData() {
			return getStringData("referenceNewRow");
		}
		
		private void updateReferenceNewRowData(String referenceNewRow) {
			setStringData("referenceNewRow", referenceNewRow, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setReferenceNewRowData(String referenceNewRow, sbyte updateState) {
			setStringData("referenceNewRow", referenceNewRow, updateState);
		}
		
		private String getReferenceNewTableData() {
			return getStringData("referenceNewTable");
		}
		
		private void updateReferenceNewTableData(String referenceNewTable) {
			setStringData("referenceNewTable", referenceNewTable, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setReferenceNewTableData(String referenceNewTable, sbyte updateState) {
			setStringData("referenceNewTable", referenceNewTable, updateState);
		}
		
		private String getReferenceOldRowData() {
			return getStringData("referenceOldRow");
		}
		
		private void updateReferenceOldRowData(String referenceOldRow) {
			setStringData("referenceOldRow", referenceOldRow, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setReferenceOldRowData(String referenceOldRow, sbyte updateState) {
			setStringData("referenceOldRow", referenceOldRow, updateState);
		}
		
		private String getReferenceOldTableData() {
			return getStringData("referenceOldTable");
		}
		
		private void updateReferenceOldTableData(String referenceOldTable) {
			setStringData("referenceOldTable", referenceOldTable, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setReferenceOldTableData(String referenceOldTable, sbyte updateState) {
			setStringData("referenceOldTable", referenceOldTable, updateState);
		}
		
		private sbyte getTriggerTypeData() {
			return getByteData("triggerType");
		}
		
		private void updateTriggerTypeData(sbyte triggerType) {
			setByteData("triggerType", triggerType, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setTriggerTypeData(sbyte triggerType, sbyte updateState) {
			setByteData("triggerType", triggerType, updateState);
		}
		
		private String getWhenClauseData() {
			return getStringData("whenClause");
		}
		
		private void updateWhenClauseData(String whenClause) {
			setStringData("whenClause", whenClause, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void setWhenClauseData(String whenClause, sbyte updateState) {
			setStringData("whenClause", whenClause, updateState);
		}
		
		public override bool canChangeNameTo(String newName) {
			// Rejects any name for which the owning entity already holds a trigger.
			return (!owningEntity.containsTrigger(newName));
		}
		
		public override void nameChange(String originalName, String newName) {
			// Forwards so the owning entity can update its own record of this trigger's name.
			owningEntity.triggerNameChange(originalName, newName);
		}
		
		public virtual void setAsInsertEvent() {
			InsertEvent = true;
		}
		
		public virtual void setAsNonInsertEvent() {
			InsertEvent = false;
		}
		
		public virtual void setAsUpdateEvent() {
			UpdateEvent = true;
		}
		
		public virtual void setAsNonUpdateEvent() {
			UpdateEvent = false;
		}
		
		public virtual void setAsDeleteEvent() {
			DeleteEvent = true;
		}
		
		public virtual void setAsNonDeleteEvent() {
			DeleteEvent = false;
		}

		public virtual int queryMaximumActionBodyLength() {
			// Walks entity, schema and database, so all three links must be set before this is
			// called.
			return owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().queryTriggerMaxActionBodyLength();
		}
		
		public virtual int queryMaximumReferencePartLength() {
			return owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().queryTriggerMaxReferencePartLength();
		}
		
		public IEntity getOwningEntity() {
			return owningEntity;
		}

		/// <summary>
		/// Asks the entity for a generated name; on ElementNamespaceConflictException the current
		/// name stays, and the returned value then equals the old name.
		/// </summary>
		public virtual String rename() {
			try {
				setName(owningEntity.createTriggerName());
			}
			catch (ElementNamespaceConflictException)
			{ }
			return getName();
		}

		public virtual void removeFromEntity() {
			// Looks up the trigger in its entity by its current name.
			owningEntity.removeTrigger(getName());
		}

		public override void acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor) {
			dataModelVisitor.visit(this);
		}

		public override void accept(IDataModelDependentFirstVisitor dataModelVisitor) {
			// Unlike acceptForSelfOnly, which always visits, this visits only when acceptVisitor
			// returns true.
			if (acceptVisitor()) {
				dataModelVisitor.visit(this);
			}
		}

		public virtual void enumerateKey(IColumnConsumer columnConsumer) {
			owningColumns.enumerate(columnConsumer);
		}
		
		public virtual IColumn[] getColumns() {
			return owningColumns.elements();
		}
		
		public virtual bool isUpdateColumn(IColumn column) {
			return owningColumns.contains(column);
		}

		/// <summary>
		/// Resolves the interface to the entity's Column before removing, and calls modified only
		/// when the column was in the list.
		/// </summary>
		public virtual void removeFromUpdateKeylist(IColumn column) {
			if (isUpdateColumn(column))
			{
				owningColumns.removeElement(getColumn(column));
				modified();
			}
		}

		/// <summary>
		/// The membership check keeps duplicates out, and modified is called only when a column is
		/// actually added.
		/// </summary>
		public virtual void addToUpdateKeylist(IColumn column) {
			if (!isUpdateColumn(column))
			{
				owningColumns.addElement(getColumn(column));
				modified();
			}
		}

		/// <summary>
		/// Resolves each interface through the owning entity; the result has the same length and
		/// order as the input.
		/// </summary>
		private Column[] getColumns(IColumn[] owningColumns) {
			Column[] columns = new Column[owningColumns.Length];
			for (int i = 0; i < owningColumns.Length; i++) {
				columns[i] = owningEntity.getColumn(owningColumns[i]);
			}
			return columns;
		}

		private Column getColumn(IColumn columnInterface) {
			return owningEntity.getColumn(columnInterface);
		}

		/// <summary>
		/// Casts each entry directly to Column without resolving it through the entity, without a
		/// duplicate check and without calling modified.
		/// </summary>
		public virtual void addColumnsToUpdateKeylist(IColumn[] owningColumns) {
			for (int i = 0; i < owningColumns.Length; i++) {
				this.owningColumns.addElement((Column) owningColumns[i]);
			}
		}
		
		/// <summary>
		/// Empties the list without calling modified.
		/// </summary>
		public virtual void clearUpdateKeyList() {
			owningColumns.removeAllElements();
		}

		// Helpers

		public virtual ColumnList createColumnList() {
			return new ColumnList();
		}

		internal override bool queryThisNameLengthValid(String name) {
			int maxLength = owningEntity.owningSchema.owningDatabase.MaxLength;
			// Lengths up to and including the limit pass: with MaxLength 18, an 18-character name
			// is accepted and a 19-character one rejected.
			return (name.Length <= maxLength);
		}
		
		internal override bool canChangeShortennameTo(String shortname) {
			NameHashMap shortenNameMap = owningEntity.ShortenNameMap;
			// A short name is free only if the owning entity's ShortenNameMap has no such key.
			return (!shortenNameMap.containsKey(shortname));
		}
		
		internal override bool removeSQLNameFromNameMap() {
			NameHashMap shortenNameMap = owningEntity.ShortenNameMap;
			String name = shortenNameMap.remove(ShortenName);
			// True only when the map held an entry under the current ShortenName, that is when
			// remove returned non-null.
			return (!(name == null));
		}

		internal override bool addSQLNameToNameMap(String shortenName, String name) {
			NameHashMap shortenNameMap = owningEntity.ShortenNameMap;
			// The map's add result is returned unchanged as the success flag.
			return (shortenNameMap.add(shortenName, name));
		}

        public virtual int getColumnOrdinalPositionFromUpdateKey(IColumn columnInterface)
        {
            // Stays -1 when the update key list is empty, in which case getOrdinalPositionInKey is
            // never called.
            int result = -1;
            Column column = owningEntity.getColumn(columnInterface);
            if (UpdateKeylistCount > 0)
            {
                result = owningColumns.getOrdinalPositionInKey(column);
            }
            return result;
        }

        /// <summary>
        /// Defines 11 slots, matching the capacity passed to the factory. The second argument is a
        /// slot type: strings use 0, the boolean flags 5, and the sbyte triggerType 1, as the
        /// matching getStringData, getBooleanData and getByteData accessors show. Each name must
        /// match the key string used by its accessors exactly.
        /// </summary>
        static Trigger() {
			triggerShape = (OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(11));
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("actionBody", 0);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("isDeleteEvent", 5);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("isInsertEvent", 5);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("isUpdateEvent", 5);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("isRow", 5);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("referenceNewRow", 0);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("referenceNewTable", 0);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("referenceOldRow", 0);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("referenceOldTable", 0);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("triggerType", 1);
			((IOrderedNamedDataCollectionShapeDesigner) triggerShape).defineShape("whenClause", 0);
		}

	}
}
