using System;
using System.Collections;
using System.Xml.Serialization;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>	
    /// A quickly accessible collection of the stored procedure parameters 
    /// for an stored procedure.
    /// </summary>
    internal class StoredProcedureParameterHashMap : IStoredProcedureParameterHashMapEnumerable
    {

        /// <summary>
        /// Keyed by parameter name. Per the enumerate summaries it holds new and deleted parameters
        /// as well as existent ones.
        /// </summary>
        private StateGraphVertexHashMap stateGraphVertexHashMap;

        internal StoredProcedureParameterHashMap()
        {
            stateGraphVertexHashMap = new StateGraphVertexHashMap();
        }

        internal virtual StoredProcedureParameter get_Renamed(string storedProcedureParameterName)
        {
            return (StoredProcedureParameter) stateGraphVertexHashMap.get_Renamed(storedProcedureParameterName);
        }

        internal virtual StoredProcedureParameter put(string storedProcedureParameterName, IStateGraphVertexFactory storedProcedureParameterFactory)
        {
            return (StoredProcedureParameter) stateGraphVertexHashMap.put(storedProcedureParameterName, storedProcedureParameterFactory);
        }

        internal virtual StoredProcedureParameter remove(string storedProcedureParameterName)
        {
            return (StoredProcedureParameter) stateGraphVertexHashMap.remove(storedProcedureParameterName);
        }

        internal virtual void  changeKey(string originalStoredProcedureParameterName, string newStoredProcedureParameterName)
        {
            stateGraphVertexHashMap.changeKey(originalStoredProcedureParameterName, newStoredProcedureParameterName);
        }

        internal virtual bool containsKey(string storedProcedureParameterName)
        {
            // Only existent entries count, matching the containsKey rule documented on
            // TableHashMap.
            return stateGraphVertexHashMap.containsExistentKey(storedProcedureParameterName);
        }

        /// <summary>	
        /// Query the next available ordinal position.
        /// </summary>	
        /// <returns>	
        /// The next available ordinal position.
        /// </returns>		
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.JdbcAccessException">
        /// Thrown if a database access error occurs.
        /// </exception>
        /// <exception cref="com.rational.rose.dm.core.collaboration.model.core.data.DataAccessException">
        /// Thrown if some other model access error occurs.
        /// </exception>
        internal virtual int queryNextAvailableOrdinalPosition()
        {
            // Positions are 1-based and this assumes they run without gaps: a map of size 3 yields
            // 4.
            return stateGraphVertexHashMap.size() + 1;
        }

        /// <summary>
        /// Enumerates over the existent stored procedure parameters in the 
        /// hash map.
        /// <p>Order is unspecified.
        /// </summary>
        /// <param name="storedProcedureParameterConsumer">
        /// Consumer for the stored procedure parameters specified in the hash map.
        /// </param>
        public virtual void  enumerateExistent(IStoredProcedureParameterConsumer storedProcedureParameterConsumer)
        {
            // Existent parameters are routed through OrderedEnumerator, so they arrive sorted by
            // ordinal position, and any at position 0 or below are dropped.
            OrderedEnumerator orderedEnumerator = createOrderedEnumerator();
            stateGraphVertexHashMap.enumerateExistent(orderedEnumerator);
            orderedEnumerator.enumerate(storedProcedureParameterConsumer);
        }

        /// <summary>	
        /// Enumerates over all of the stored procedure parameters in the 
        /// hash map, which includes new and previously
        ///  deleted stored procedure parameters in addition to the regular 
        ///  stored procedure parameters.
        /// <p>Stored procedure parameters are enumerated according to ordinal position,
        /// ordered from the lowest ordinal position to the highest ordinal position.
        /// </p>
        /// </summary>
        /// <param name="storedProcedureParameterConsumer">
        /// Consumer for the stored procedure parameters specified in the hash map.
        /// </param>
        public virtual void  enumerateAccordingordinalPosition(IStoredProcedureParameterConsumer storedProcedureParameterConsumer)
        {
            OrderedEnumerator orderedEnumerator = createOrderedEnumerator();
            // Covers every state, but like enumerateExistent it drops parameters at position 0 or
            // below.
            stateGraphVertexHashMap.enumerate(orderedEnumerator);
            orderedEnumerator.enumerate(storedProcedureParameterConsumer);
        }

        /// <summary>
        /// Enumerates over all the stored procedure parameters in the hash map, which 
        /// includes new and previously deleted stored procedure parameters in addition
        /// to the regular stored procedure parameters.
        /// <p>Order is unspecified.
        /// </summary>
        /// <param name="storedProcedureParameterConsumer">
        /// consumer for the stored procedure parameters specified in the hash map.
        /// </param>
        public virtual void  enumerate(IStoredProcedureParameterConsumer storedProcedureParameterConsumer)
        {
            // This is the only enumeration that delivers every parameter, position 0 or below
            // included, in map order and unsorted.
            stateGraphVertexHashMap.enumerate(new AnonymousClassIStateGraphVertexConsumer(storedProcedureParameterConsumer, this));
        }

        private OrderedEnumerator createOrderedEnumerator()
        {
            return new OrderedEnumerator(this);
        }

        private class AnonymousClassIStateGraphVertexConsumer:IStateGraphVertexConsumer
        {
            public AnonymousClassIStateGraphVertexConsumer(IStoredProcedureParameterConsumer storedProcedureParameterConsumer, StoredProcedureParameterHashMap enclosingInstance)
            {
                InitBlock(storedProcedureParameterConsumer, enclosingInstance);
            }
            private void  InitBlock(IStoredProcedureParameterConsumer storedProcedureParameterConsumer, StoredProcedureParameterHashMap enclosingInstance)
            {
                this.storedProcedureParameterConsumer = storedProcedureParameterConsumer;
                this.enclosingInstance = enclosingInstance;
            }
            private IStoredProcedureParameterConsumer storedProcedureParameterConsumer;
            private StoredProcedureParameterHashMap enclosingInstance;
            public StoredProcedureParameterHashMap Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
            {
                storedProcedureParameterConsumer.consumeStoredProcedureParameter((IStoredProcedureParameter) stateGraphVertex);
            }
        }

        /// <summary>
        /// Insertion sort fed one vertex at a time. The list only grows, so each enumeration
        /// creates a fresh instance.
        /// </summary>
        private class OrderedEnumerator : IStateGraphVertexConsumer
        {
            public OrderedEnumerator(StoredProcedureParameterHashMap enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(StoredProcedureParameterHashMap enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
                parameterVector = new ArrayList(10);
            }
            private StoredProcedureParameterHashMap enclosingInstance;
            public StoredProcedureParameterHashMap Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            private ArrayList parameterVector;

            public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
            {
                StoredProcedureParameter parameter = (StoredProcedureParameter) stateGraphVertex;
                int ordinalPosition = parameter.OrdinalPosition;

                try
                {
                    // Positions 0 or below never enter the list. If insertion throws, that
                    // parameter is left out and enumeration carries on.
                    if (ordinalPosition > 0)
                        insertParameter(parameter);
                }
                catch (Exception)
                {
                }
            }

            internal virtual void  enumerate(IStoredProcedureParameterConsumer storedProcedureParameterConsumer)
            {
                for (int i = (int)0; i < parameterVector.Count; i++)
                {
                    StoredProcedureParameter parameter = (StoredProcedureParameter)parameterVector[i];
                    if (parameter != null)
                        storedProcedureParameterConsumer.consumeStoredProcedureParameter(parameter);
                }
            }

            private int getIndex(int ordinalPosition)
            {
                StoredProcedureParameter parameter = null;
                for (int i = (int)0; i < parameterVector.Count; i++)
                {
                    parameter =  (StoredProcedureParameter)parameterVector[i];
                    // The comparison is strictly greater, so equal positions keep arrival order.
                    // Example: with list [1, 3], inserting 2 gives index 1, and a second 3 lands
                    // after the existing 3.
                    if (parameter.OrdinalPosition > ordinalPosition)
                        return (int)i;
                }
                // Count + 1 means no larger position was found. insertParameter appends for any
                // index at or past Count.
                return (int)parameterVector.Count + 1;
            }

            private void  insertParameter(StoredProcedureParameter storedProcedureParameter)
            {
                int index = getIndex(storedProcedureParameter.OrdinalPosition);
                if ((int)index < parameterVector.Count)
                    parameterVector.Insert(index, storedProcedureParameter);
                else parameterVector.Add(storedProcedureParameter);
            }
        }
    }
}
