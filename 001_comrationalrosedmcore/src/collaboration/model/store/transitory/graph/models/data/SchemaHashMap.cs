/*
 * Presents a map of schemas keyed by schema name by wrapping a StateGraphVertexHashMap and casting
 * each vertex it returns to Schema. Every lookup, insert, removal and key change is passed
 * straight to the inner map. Enumeration wraps the caller's ISchemaConsumer in an adapter, so the
 * inner map's vertex walks reach the consumer as Schema objects.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	
	using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
	using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
	using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
	
	internal class SchemaHashMap : ISchemaHashMapEnumerable
	{
		internal virtual bool NotEmpty
		{
			get
			{
				return stateGraphVertexHashMap.NotEmpty;
			}
			
		}
		/// <summary>
		/// This is the only state, and every member reads or changes it.
		/// </summary>
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		
		internal SchemaHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		/// <summary>
		/// A null result casts to null without error, but a stored vertex that is not a Schema
		/// raises InvalidCastException.
		/// </summary>
		internal virtual Schema get_Renamed(System.String schemaName)
		{
			return (Schema) stateGraphVertexHashMap.get_Renamed(schemaName);
		}
		
		internal virtual Schema put(System.String schemaName, IStateGraphVertexFactory schemaFactory)
		{
			return (Schema) stateGraphVertexHashMap.put(schemaName, schemaFactory);
		}
		
		/// <summary>
		/// The key comes from schema.getName() at the moment of the call, so a null schema throws
		/// before the inner map is reached.
		/// </summary>
		internal virtual Schema putReference(Database owningDatabase, Schema schema)
		{
			return (Schema) stateGraphVertexHashMap.putReference(owningDatabase, schema, schema.getName());
		}
		
		internal virtual Schema removeReference(Database owningDatabase, Schema schema)
		{
			return (Schema) stateGraphVertexHashMap.removeReference(owningDatabase, schema, schema.getName());
		}
		
		internal virtual Schema remove(System.String schemaName)
		{
			return (Schema) stateGraphVertexHashMap.remove(schemaName);
		}
		
		internal virtual void  changeKey(System.String originalSchemaName, System.String newSchemaName)
		{
			stateGraphVertexHashMap.changeKey(originalSchemaName, newSchemaName);
		}
		
		/// <summary>
		/// This asks containsExistentKey, which is the same notion of existence that
		/// enumerateExistent walks, whereas contains below tests one Schema object.
		/// </summary>
		internal virtual bool containsKey(System.String schemaName)
		{
			return stateGraphVertexHashMap.containsExistentKey(schemaName);
		}
		
		internal virtual bool contains(Schema schema)
		{
			return stateGraphVertexHashMap.contains(schema);
		}

        /// <summary>
        /// Each call builds a fresh adapter, and enumerate below differs only in which walk of the
        /// inner map it asks for.
        /// </summary>
        public virtual void enumerateExistent(ISchemaConsumer schemaConsumer)
        {
            stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, schemaConsumer));
        }

        public virtual void enumerate(ISchemaConsumer schemaConsumer)
        {
            stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, schemaConsumer));
        }

		/// <summary>
		/// Bridges the inner map's vertex consumer interface to ISchemaConsumer.
		/// </summary>
		internal class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			public SchemaHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			internal StateGraphVertexConsumerAdapter(SchemaHashMap enclosingInstance, ISchemaConsumer schemaConsumer)
			{
				InitBlock(enclosingInstance);
				this.schemaConsumer = schemaConsumer;
			}
			
			public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				// Each vertex is cast before it is handed on, so a vertex that is not a Schema
				// stops the walk with InvalidCastException.
				schemaConsumer.consumeSchema((Schema) stateGraphVertex);
			}
			private void  InitBlock(SchemaHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private SchemaHashMap enclosingInstance;
			private ISchemaConsumer schemaConsumer;
		}
	}
}
