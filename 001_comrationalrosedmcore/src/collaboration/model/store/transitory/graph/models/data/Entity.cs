/*
 * Abstract base for entities that belong to a schema, holding two name-keyed maps, one of columns
 * and one of triggers, plus a map of column short names. Both constructors call InitBlock after
 * the base constructor has run, so the three maps exist before any member uses them. Lookups,
 * membership tests and walks pass straight to the maps. Removals also update the short-name map or
 * call modified(). Trigger names come from the owning database's identifier definition, and accept
 * hands each column, in ordinal order, and then each trigger to a visitor.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
    public abstract class Entity:SchemaOwnedObject, IEntity
    {
        /// <summary>
        /// Keyed by column short name; removeColumn deletes the removed column's entry from it.
        /// </summary>
        virtual public NameHashMap ShortenNameMap
        {
            get
            {
                return shortenNameMap;
            }
			
        }

        /// <summary>
        /// Returns true for every entity unless a subclass overrides it again.
        /// </summary>
        public override bool ShortNameElement
        {
            get
            {
                return true;
            }
			
        }

        /// <summary>
        /// Columns keyed by name; every column lookup, test, removal and walk in this class goes
        /// through this map.
        /// </summary>
        internal ColumnHashMap columns;
        /// <summary>
        /// Triggers keyed by name; triggerNameChange rekeys an entry when a trigger is renamed.
        /// </summary>
        internal TriggerHashMap triggers;
        /// <summary>
        /// Filled once by the static constructor with five fixed labels; readonly fixes only the
        /// array reference, not its elements.
        /// </summary>
        internal static readonly System.String[] availableConstraintTypeNames;
        private NameHashMap shortenNameMap;
		

        internal Entity(System.String entityName, IUniqueIdentity uniqueIdentity, Schema owningSchema):base(entityName, uniqueIdentity, owningSchema)
        {
            InitBlock();
        }

        internal Entity(System.String entityName, IUniqueIdentity uniqueIdentity, Schema owningSchema, com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(entityName, uniqueIdentity, owningSchema, orderedNamedDataCollectionShape)
        {
            InitBlock();
        }

        /// <summary>
        /// Creates the short-name map and both name-keyed maps; the Entity constructors call it
        /// right after the base constructor.
        /// </summary>
        private void  InitBlock()
        {
            shortenNameMap = new NameHashMap();
            columns = createColumnHashMap();
            triggers = createTriggerHashMap();
        }

        /// <summary>
        /// Resolves an interface to this entity's own Column by looking up the interface's name, so
        /// it returns whatever entry currently holds that name here; the cast fails if that entry
        /// is not a Column.
        /// </summary>
        internal virtual Column getColumn(IColumn columnInterface)
        {
            return (Column) columns.get_Renamed(columnInterface.getName());
        }
		
        /// <summary>
        /// Builds an array the same length as the input, with slot i holding the lookup for
        /// columnInterfaces[i]; an empty input gives an empty array.
        /// </summary>
        internal virtual Column[] getColumns(IColumn[] columnInterfaces)
        {
            Column[] columns = new Column[columnInterfaces.Length];

            for (int i = 0; i < columnInterfaces.Length; i++)
                columns[i] = getColumn(columnInterfaces[i]);
			
            return columns;
        }

        public virtual IColumn getColumn(System.String columnName)
        {
            return (IColumn) columns.get_Renamed(columnName);
        }
		
        /// <summary>
        /// Removes the column by name, then deletes its short name from shortenNameMap when that
        /// key is present, so the short-name map no longer lists it.
        /// </summary>
        public virtual IColumn removeColumn(System.String columnName)
        {
            IColumn removedColumn = (IColumn) columns.remove(columnName);
			
            if (shortenNameMap.containsKey(removedColumn.ShortenName))
                shortenNameMap.remove(removedColumn.ShortenName);
			
            return removedColumn;
        }

        public abstract System.String[] queryAvailableConstraintTypeNames();

        public abstract System.String queryConstraintTypeName(sbyte constraintType);

        public abstract bool isTable();

        public abstract bool isView();

        public virtual bool containsColumn(System.String columnName)
        {
            return columns.containsKey(columnName);
        }

        /// <summary>
        /// Uses the map's enumerateExistent, while enumerateColumnsWithAllState below uses
        /// enumerate on the same map.
        /// </summary>
        public virtual void  enumerateColumns(IColumnConsumer columnConsumer)
        {
            columns.enumerateExistent(columnConsumer);
        }

        public virtual void  enumerateColumnsWithAllState(IColumnConsumer columnConsumer)
        {
            columns.enumerate(columnConsumer);
        }

        private ColumnHashMap createColumnHashMap()
        {
            return new ColumnHashMap();
        }
		
        /// <summary>
        /// Moves a trigger's map key from originalName to newName, so later getTrigger,
        /// containsTrigger and removeTrigger calls find it under the new name.
        /// </summary>
        internal virtual void  triggerNameChange(System.String originalName, System.String newName)
        {
            triggers.changeKey(originalName, newName);
        }
		
        public abstract ITrigger addTriggerLike(ITrigger trigger);
		
        public abstract ITrigger addTrigger();

        public abstract ITrigger addTrigger(System.String triggerName);

        public abstract ITrigger addTrigger(System.String triggerName, IUniqueIdentity uniqueIdentity);

        public virtual bool containsTrigger(System.String triggerName)
        {
            return triggers.containsKey(triggerName);
        }

        /// <summary>
        /// Asks the database identifier definition for a trigger identifier based on this entity's
        /// name and repeats until the result is not already a key in triggers. The name is only
        /// checked, not stored, so adding the trigger is left to the caller.
        /// </summary>
        public virtual System.String createTriggerName()
        {
            System.String triggerName;
			
            do 
            {
                triggerName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createTriggerIdentifier(getName());
            }
            while (containsTrigger(triggerName));
			
            return triggerName;
        }

        public virtual void  enumerateTriggers(ITriggerConsumer triggerConsumer)
        {
            triggers.enumerateExistent(triggerConsumer);
        }

        public virtual ITrigger getTrigger(System.String triggerName)
        {
            return (ITrigger) triggers.get_Renamed(triggerName);
        }

        /// <summary>
        /// Calls modified() before the removal, so it runs even when no trigger has that name.
        /// </summary>
        public virtual ITrigger removeTrigger(System.String triggerName)
        {
            modified();
            return (ITrigger) triggers.remove(triggerName);
        }

        private TriggerHashMap createTriggerHashMap()
        {
            return new TriggerHashMap();
        }

        /// <summary>
        /// Walks the columns by ordinal position first, then every trigger through enumerate. Each
        /// element is cast to IDataModelVisitorAcceptor and accepts the same visitor, so an element
        /// that does not implement it throws InvalidCastException.
        /// </summary>
        public override void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
        {
            columns.enumerateAccordingordinalPosition(new AnonymousClassIColumnConsumer(dataModelVisitor, this));
            triggers.enumerate(new AnonymousClassITriggerConsumer(dataModelVisitor, this));
        }

        /// <summary>
        /// Adapter used by accept that forwards each column to the captured visitor;
        /// Enclosing_Instance is exposed but not read here.
        /// </summary>
        private class AnonymousClassIColumnConsumer : IColumnConsumer
        {
            public AnonymousClassIColumnConsumer(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, Entity enclosingInstance)
            {
                InitBlock(dataModelVisitor, enclosingInstance);
            }
			
            private void  InitBlock(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, Entity enclosingInstance)
            {
                this.dataModelVisitor = dataModelVisitor;
                this.enclosingInstance = enclosingInstance;
            }
			
            private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor;
            private Entity enclosingInstance;
            public Entity Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            public virtual void consumeColumn(IColumn column)
            {
                ((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor) column).accept(dataModelVisitor);
            }
        }
        /// <summary>
        /// Same adapter as the column one, but for triggers; it forwards each trigger to the
        /// captured visitor.
        /// </summary>
        private class AnonymousClassITriggerConsumer : ITriggerConsumer
        {
            public AnonymousClassITriggerConsumer(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, Entity enclosingInstance)
            {
                InitBlock(dataModelVisitor, enclosingInstance);
            }
			
            private void  InitBlock(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor, Entity enclosingInstance)
            {
                this.dataModelVisitor = dataModelVisitor;
                this.enclosingInstance = enclosingInstance;
            }
			
            private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor;
            private Entity enclosingInstance;
            public Entity Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            public virtual void consumeTrigger(ITrigger trigger)
            {
                ((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor) trigger).accept(dataModelVisitor);
            }
        }
        /// <summary>
        /// Passes the trigger map's enumerate result set to the consumer, unlike enumerateTriggers,
        /// which uses enumerateExistent.
        /// </summary>
        public virtual void  enumerateTriggersWithAllState(ITriggerConsumer triggerConsumer)
        {
            triggers.enumerate(triggerConsumer);
        }

        /// <summary>
        /// Runs once, before Entity is first used, and fills availableConstraintTypeNames.
        /// </summary>
        static Entity()
        {
            availableConstraintTypeNames = new System.String[]{ "Check Constraint", "Foreign Key Constraint", "Index", "Primary Key Constraint", "Unique Key Constraint" };
        }
    }
}
