/*
 * Typed wrapper around StateGraphVertexHashMap that holds index constraints by name and casts each
 * stored vertex to IndexConstraint on lookup, put and remove. Entries are added through a vertex
 * factory, not as ready objects. Enumeration wraps the caller's consumer in an adapter that casts
 * each vertex before passing it on. Lookup by columns walks the existing entries with
 * FindIndexConstraint and returns a matching constraint or null.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
	using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
	using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
	internal class IndexConstraintHashMap : IIndexConstraintHashMapEnumerable
	{
		/// <summary>
		/// Holds the vertices; every method of this class delegates to it.
		/// </summary>
		private StateGraphVertexHashMap stateGraphVertexHashMap;

		internal IndexConstraintHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		internal virtual IndexConstraint get_Renamed(string indexConstraintName)
		{
			return (IndexConstraint) stateGraphVertexHashMap.get_Renamed(indexConstraintName);
		}
		/// <summary>
		/// Takes a factory, so creating the constraint is left to the underlying map; the result of
		/// its put is cast to IndexConstraint.
		/// </summary>
		internal virtual IndexConstraint put(string indexConstraintName, IStateGraphVertexFactory databaseFactory)
		{
			return (IndexConstraint) stateGraphVertexHashMap.put(indexConstraintName, databaseFactory);
		}
		internal virtual IndexConstraint remove(string indexConstraintName)
		{
			return (IndexConstraint) stateGraphVertexHashMap.remove(indexConstraintName);
		}
		/// <summary>
		/// Uses the underlying map's containsExistentKey rather than a plain key test.
		/// </summary>
		internal virtual bool containsKey(string indexConstraintName)
		{
			return stateGraphVertexHashMap.containsExistentKey(indexConstraintName);
		}
		internal virtual void changeKey(string originalIndexConstraintName, string newIndexConstraintName)
		{
			stateGraphVertexHashMap.changeKey(originalIndexConstraintName, newIndexConstraintName);
		}
		/// <summary>
		/// Walks every existing entry with a new finder. When several constraints match the
		/// columns, the last one visited is returned; null means none matched.
		/// </summary>
		internal virtual IIndexConstraint find(IColumn[] owningColumnInterfaces)
		{
			FindIndexConstraint findIndexConstraint = new FindIndexConstraint(owningColumnInterfaces, this);
			enumerateExistent(findIndexConstraint);
			return findIndexConstraint.getIndexConstraint();
		}
		/// <summary>
		/// True exactly when find returns a constraint, so it costs a full walk of the existing
		/// entries.
		/// </summary>
		internal virtual bool contains(IColumn[] owningColumnInterfaces)
		{
			return (find(owningColumnInterfaces) != null);
		}

		/// <summary>
		/// enumerateExistent and enumerate forward to the underlying map's methods of the same
		/// name, each with a new adapter.
		/// </summary>
		public virtual void enumerateExistent(IIndexConstraintConsumer indexConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, indexConstraintConsumer));
		}
		public virtual void enumerate(IIndexConstraintConsumer indexConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, indexConstraintConsumer));
		}

		/// <summary>
		/// Records matches during enumeration; it cannot stop the walk early, so each later match
		/// overwrites the earlier one.
		/// </summary>
		public class FindIndexConstraint : IIndexConstraintConsumer
		{
			private IColumn[] owningColumnInterfaces;
			private IndexConstraintHashMap enclosingInstance;
			public IndexConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			public FindIndexConstraint(IColumn[] owningColumnInterfaces, IndexConstraintHashMap enclosingInstance)
			{
				InitBlock(owningColumnInterfaces, enclosingInstance);
			}
			private void InitBlock(IColumn[] owningColumnInterfaces, IndexConstraintHashMap enclosingInstance)
			{
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.enclosingInstance = enclosingInstance;
			}

			private IIndexConstraint indexConstraint;

			public virtual void consumeIndexConstraint(IIndexConstraint indexConstraint)
			{
				// hasKey, given the column array passed to the constructor, decides whether this
				// constraint counts as a match.
				if (indexConstraint.hasKey(owningColumnInterfaces))
					this.indexConstraint = indexConstraint;
			}
			internal virtual IIndexConstraint getIndexConstraint()
			{
				return indexConstraint;
			}
		}

		/// <summary>
		/// Bridges the generic vertex callback to IIndexConstraintConsumer; the cast throws
		/// InvalidCastException if a vertex is not an IndexConstraint.
		/// </summary>
		private class StateGraphVertexConsumerAdapter : IStateGraphVertexConsumer
		{
			private IndexConstraintHashMap enclosingInstance;
			private IIndexConstraintConsumer indexConstraintConsumer;
			private void InitBlock(IndexConstraintHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public IndexConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			internal StateGraphVertexConsumerAdapter(IndexConstraintHashMap enclosingInstance, IIndexConstraintConsumer indexConstraintConsumer)
			{
				InitBlock(enclosingInstance);
				this.indexConstraintConsumer = indexConstraintConsumer;
			}
			public virtual void consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				indexConstraintConsumer.consumeIndexConstraint((IndexConstraint) stateGraphVertex);
			}
		}
	}
}
