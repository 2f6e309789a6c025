/*
 * Stores TableSpace vertices by name as a typed wrapper over a StateGraphVertexHashMap. Each
 * lookup, insert and remove delegates to the inner map and casts the result to TableSpace, so the
 * inner map must hold only TableSpace vertices or the cast throws. Enumeration wraps the caller's
 * ITableSpaceConsumer in an adapter that casts each vertex before handing it on; enumerateExistent
 * and enumerate pick which walk of the inner map runs. modified walks the existent entries and
 * marks each vertex modified.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data {

    using System;

    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;

    public class TableSpaceHashMap : ITableSpaceHashMapEnumerable {
        /// <summary>
        /// Owned by this wrapper and created in the constructor, so it is never null.
        /// </summary>
        private StateGraphVertexHashMap stateGraphVertexHashMap;

        internal virtual bool NotEmpty {
            get {
                return stateGraphVertexHashMap.NotEmpty;
            }
        }

        internal TableSpaceHashMap() {
            stateGraphVertexHashMap = new StateGraphVertexHashMap();
        }

        internal virtual TableSpace get_Renamed(String tableSpaceName) {
            return (TableSpace) stateGraphVertexHashMap.get_Renamed(tableSpaceName);
        }

        /// <summary>
        /// A factory is passed instead of a finished TableSpace; whatever vertex the inner map
        /// returns is cast to TableSpace.
        /// </summary>
        internal virtual TableSpace put(String tableSpaceName, IStateGraphVertexFactory tableSpaceFactory) {
            return (TableSpace) stateGraphVertexHashMap.put(tableSpaceName, tableSpaceFactory);
        }

        internal virtual TableSpace remove(String tableSpaceName) {
            return (TableSpace) stateGraphVertexHashMap.remove(tableSpaceName);
        }
        /// <summary>
        /// Uses containsExistentKey rather than a general key test, the same existent-only view
        /// that enumerateExistent and modified use.
        /// </summary>
        internal virtual bool containsKey(String tableSpaceName) {
            return stateGraphVertexHashMap.containsExistentKey(tableSpaceName);
        }

        /// <summary>
        /// Only the key in the inner map changes; this class does not touch the TableSpace vertex
        /// itself.
        /// </summary>
        internal virtual void changeKey(String originalTableSpaceName, String newTableSpaceName) {
            stateGraphVertexHashMap.changeKey(originalTableSpaceName, newTableSpaceName);
        }

        /// <summary>
        /// Propagates a change notification to every existent table space by calling modified on
        /// each vertex.
        /// </summary>
        internal virtual void modified() {
		    stateGraphVertexHashMap.enumerateExistent(
		        new AnonymousClassIStateGraphVertexConsumer(this));
        }

        /// <summary>
        /// Consumer used by modified; it ignores its enclosing instance and only forwards the
        /// modified call.
        /// </summary>
        private class AnonymousClassIStateGraphVertexConsumer : IStateGraphVertexConsumer {
            private TableSpaceHashMap enclosingInstance;
            public AnonymousClassIStateGraphVertexConsumer(TableSpaceHashMap enclosingInstance) {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(TableSpaceHashMap enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }
            public TableSpaceHashMap Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }
            public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex) {
                stateGraphVertex.modified();
            }
        }

        /**
		 * Uses Adapter Pattern convert our type specific TableSpaceConsumer interface
		 * to the type independent IStateGraphVertexConsumer.
		 */
        public virtual void enumerateExistent(ITableSpaceConsumer tableSpaceConsumer) {
            stateGraphVertexHashMap.enumerateExistent(
                new StateGraphVertexConsumerAdapter(this, tableSpaceConsumer));
        }
        public virtual void enumerate(ITableSpaceConsumer tableSpaceConsumer) {
            stateGraphVertexHashMap.enumerate(
                new StateGraphVertexConsumerAdapter(this, tableSpaceConsumer));
        }
        /// <summary>
        /// Bridges a type-specific ITableSpaceConsumer to the untyped vertex walk, one adapter per
        /// enumeration call.
        /// </summary>
        private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer {
            private TableSpaceHashMap enclosingInstance;
            private ITableSpaceConsumer tableSpaceConsumer;
            private void InitBlock(TableSpaceHashMap enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }
            public TableSpaceHashMap Enclosing_Instance {
                get {
                    return enclosingInstance;
                }
            }
            internal StateGraphVertexConsumerAdapter(TableSpaceHashMap enclosingInstance, ITableSpaceConsumer tableSpaceConsumer) {
                InitBlock(enclosingInstance);
                this.tableSpaceConsumer = tableSpaceConsumer;
            }
            public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex) {
                // Throws InvalidCastException if the inner map ever holds a vertex that is not a
                // TableSpace.
                tableSpaceConsumer.consumeTableSpace((TableSpace) stateGraphVertex);
            }
        }

    }
}
