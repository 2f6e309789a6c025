using System.Xml.Serialization;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>	
    /// Essentially, this an efficient wrapper around a hash
    /// map that manages tables.
    /// The efficiency is brought about by storing
    /// the default table stateGraphVertices, which is a little better than
    /// hardcoding the default table.  So, this hash map
    /// only has to create a new state graph vertex when
    /// non-default states are needed.
    /// </summary>
    internal class TableHashMap : ITableHashMapEnumerable
    {
        internal virtual bool NotEmpty
        {
            get
            {
                return stateGraphVertexHashMap.NotEmpty;
            }

        }
        /// <summary>
        /// Table vertices keyed by table name, including new and deleted tables as well as existent
        /// ones.
        /// </summary>
        private StateGraphVertexHashMap stateGraphVertexHashMap;

        internal TableHashMap()
        {
            stateGraphVertexHashMap = new StateGraphVertexHashMap();
        }

        internal virtual Table get_Renamed(string tableName)
        {
            // A null from the underlying map passes through the cast as null.
            return (Table) stateGraphVertexHashMap.get_Renamed(tableName);
        }

        internal virtual Table put(string tableName, IStateGraphVertexFactory tableFactory)
        {
            return (Table) stateGraphVertexHashMap.put(tableName, tableFactory);
        }

        internal virtual Table remove(string tableName)
        {
            return (Table) stateGraphVertexHashMap.remove(tableName);
        }

        /// <summary>	
        /// Queries if this hash map contains a table with a given name.
        /// </summary>
        /// <param name="tableName">
        /// Name of table to check if this
        /// hash map contains.
        /// </param>
        /// <returns>	
        /// True if the hash map contains the table, false otherwise.
        /// The method returns false if the table
        /// has been deleted since it was added
        /// or was added again after it was
        /// added to the hash map.
        /// </returns>		
        internal virtual bool containsKey(string tableName)
        {
            return stateGraphVertexHashMap.containsExistentKey(tableName);
        }

        internal virtual void  changeKey(string originalTableName, string newTableName)
        {
            // The same vertex stays in the map; only the key it is stored under changes.
            stateGraphVertexHashMap.changeKey(originalTableName, newTableName);
        }

        internal virtual void  modified()
        {
            // Marks only existent tables as modified and leaves deleted entries as they are.
            stateGraphVertexHashMap.enumerateExistent(new AnonymousClassIStateGraphVertexConsumer(this));
        }

        class AnonymousClassIStateGraphVertexConsumer : IStateGraphVertexConsumer
        {
            public AnonymousClassIStateGraphVertexConsumer(TableHashMap enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(TableHashMap enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            private TableHashMap enclosingInstance;

            public TableHashMap Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
            {
                stateGraphVertex.modified();
            }
        }

        /// <summary>	
        /// Enumerates over the existent tables in the 
        /// hash map.
        /// <p>Order is unspecified.
        /// </summary>
        /// <param name="tableConsumer">
        /// Consumer for the tables specified in the hash map.
        /// </param>
        public virtual void  enumerateExistent(ITableConsumer tableConsumer)
        {
            // The adapter casts each vertex to Table, so every vertex in the map must be a Table
            // or the enumeration throws InvalidCastException.
            stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, tableConsumer));
        }

        /// <summary>	
        /// Enumerates over all the tables in
        /// the hash map, which includes new and
        /// previously deleted tables in addition
        /// to the regular tables.
        /// <p>Order is unspecified.
        /// </summary>
        /// <param name="tableConsumer">
        /// Consumer for the tables specified in the hash map.
        /// </param>
       public virtual void  enumerate(ITableConsumer tableConsumer)
        {
            // Same adapter and cast rule as enumerateExistent, but new and deleted tables are
            // included.
            stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, tableConsumer));
        }

        class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
        {
            private void InitBlock(TableHashMap enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            private TableHashMap enclosingInstance;

            public TableHashMap Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            internal StateGraphVertexConsumerAdapter(TableHashMap enclosingInstance, ITableConsumer tableConsumer)
            {
                InitBlock(enclosingInstance);
                this.tableConsumer = tableConsumer;
            }

            private ITableConsumer tableConsumer;

            public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
            {
                tableConsumer.consumeTable((Table) stateGraphVertex);
            }
        }
    }

}
