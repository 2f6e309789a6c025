/*
 * Keeps databases in a StateGraphVertexHashMap keyed by database name and casts each stored vertex
 * back to Database on the way out. Insertion passes an IStateGraphVertexFactory rather than a
 * ready Database, so the inner map builds the vertex itself. Both enumeration methods wrap the
 * caller's IDatabaseConsumer in a nested adapter, which receives raw vertices and hands each one
 * on as a Database. The constructor creates the inner map before any other member can run.
 */
using System;
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary> <code>Database</code> hash map implementation.
    /// </summary>
    internal class DatabaseHashMap : IDatabaseHashMapEnumerable
    {
        /// <summary>
        /// Every member delegates to stateGraphVertexHashMap, so this must run from the constructor
        /// before any lookup, insertion or enumeration.
        /// </summary>
        private void  InitBlock()
        {
            stateGraphVertexHashMap = new StateGraphVertexHashMap();
        }
        virtual internal Database get_Renamed(System.String databaseName)
        {
            return (Database) stateGraphVertexHashMap.get_Renamed(databaseName);
        }
        /// <summary>
        /// The factory is handed to the inner map, which creates the vertex; whatever vertex it
        /// returns is cast to Database, so a vertex of another type would throw
        /// InvalidCastException.
        /// </summary>
        virtual internal Database put(System.String databaseName, IStateGraphVertexFactory databaseFactory)
        {
            return (Database) stateGraphVertexHashMap.put(databaseName, databaseFactory);
        }
        virtual internal Database remove(System.String databaseName)
        {
            return (Database) stateGraphVertexHashMap.remove(databaseName);
        }
        virtual internal bool containsKey(System.String databaseName)
        {
            // Uses containsExistentKey rather than a plain key test, so the answer follows the
            // inner map's notion of an existent entry.
            return stateGraphVertexHashMap.containsExistentKey(databaseName);
        }
        virtual internal void  changeKey(System.String originalDatabaseName, System.String newDatabaseName)
        {
            // Renaming is done by the inner map, which moves the entry from the original name to
            // the new one.
            stateGraphVertexHashMap.changeKey(originalDatabaseName, newDatabaseName);
        }
        /// <summary>
        /// Differs from enumerate only in which inner enumeration the adapter is passed to,
        /// enumerateExistent here.
        /// </summary>
        public virtual void  enumerateExistent(IDatabaseConsumer databaseConsumer)
        {
            stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, databaseConsumer));
        }
        /// <summary>  Enumerates the <code>Database</code> and invokes
        /// <code>consumeDatabase</code> on the <code>databaseConsumer</code> with each one.
        /// </summary>
        /// <param name="databaseConsumer">the <code>IDatabaseConsumer</code>
        ///
        /// </param>
        /// <seealso cref="IStateGraphVertexConsumer">
        /// </seealso>
        public virtual void  enumerate(IDatabaseConsumer databaseConsumer)
        {
            stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, databaseConsumer));
        }
        /// <summary> Adapter class from <code>IStateGraphVertexConsumer</code> to
        /// <code>IDatabaseConsumer</code>.
        ///
        /// </summary>
        /// <seealso cref="com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer">
        /// </seealso>
        /// <seealso cref="IDatabaseConsumer">
        /// </seealso>
        private class StateGraphVertexConsumerAdapter : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer
        {
            private DatabaseHashMap enclosingInstance;
            public DatabaseHashMap Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
                
            }
            public virtual void  consumeStateGraphVertex(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex stateGraphVertex)
            {
                // Each vertex is cast to Database before the consumer sees it, so the map must
                // hold only Database vertices.
                databaseConsumer.consumeDatabase((Database) stateGraphVertex);
            }
            internal StateGraphVertexConsumerAdapter(DatabaseHashMap enclosingInstance, IDatabaseConsumer databaseConsumer)
            {
                InitBlock(enclosingInstance);
                this.databaseConsumer = databaseConsumer;
            }
            private void  InitBlock(DatabaseHashMap enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            private IDatabaseConsumer databaseConsumer;
        }
        
        /// <summary>
        /// The single backing store; all access goes through it by database name.
        /// </summary>
        private StateGraphVertexHashMap stateGraphVertexHashMap;
        
        /// <summary>  Constructs a new empty hash map.
        /// </summary>
        internal DatabaseHashMap()
        {
            InitBlock();
        }
    }
}
