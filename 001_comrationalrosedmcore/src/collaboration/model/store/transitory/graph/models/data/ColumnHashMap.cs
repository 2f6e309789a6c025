/*
 * Keeps columns in a name-keyed StateGraphVertexHashMap and casts what it returns to Column. Plain
 * enumerate passes columns to the consumer in the map's own order. enumerateExistent and
 * enumerateAccordingordinalPosition instead feed every vertex into a fresh OrderedEnumerator,
 * which builds a list sorted by OrdinalPosition, and only then replay that list to the consumer.
 * The two ordered walks differ only in which map enumeration fills the list.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	
	using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
	using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
	using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
	using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
	
	internal class ColumnHashMap:IColumnHashMapEnumerable
	{
		internal ColumnHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		internal virtual Column get_Renamed(System.String columnName)
		{
			return (Column) stateGraphVertexHashMap.get_Renamed(columnName);
		}
		
		internal virtual Column put(System.String columnName, IStateGraphVertexFactory columnFactory)
		{
			return (Column) stateGraphVertexHashMap.put(columnName, columnFactory);
		}
		
		internal virtual Column remove(System.String columnName)
		{
			return (Column) stateGraphVertexHashMap.remove(columnName);
		}
		
		internal virtual bool containsKey(System.String columnName)
		{
			// Uses containsExistentKey rather than passing straight through, as get_Renamed and
			// remove do.
			return stateGraphVertexHashMap.containsExistentKey(columnName);
		}
		
		internal virtual void  changeKey(System.String originalColumnName, System.String newColumnName)
		{
			stateGraphVertexHashMap.changeKey(originalColumnName, newColumnName);
		}
		
		/// <summary>
		/// Ordinal positions start at 1: a map holding 4 entries hands out 5.
		/// </summary>
		internal virtual int queryNextAvailableOrdinalPosition()
		{
			return stateGraphVertexHashMap.size() + 1;
		}
		
		public virtual void  enumerateExistent(IColumnConsumer columnConsumer)
		{
			// A new enumerator is made on each call, so no sorted state carries over between
			// walks. The consumer sees nothing until the whole map has been read and sorted.
			ColumnHashMap.OrderedEnumerator orderedEnumerator = createOrderedEnumerator();
			stateGraphVertexHashMap.enumerateExistent(orderedEnumerator);
			orderedEnumerator.enumerate(columnConsumer);
		}
		
		public virtual void  enumerateAccordingordinalPosition(IColumnConsumer columnConsumer)
		{
			ColumnHashMap.OrderedEnumerator orderedEnumerator = createOrderedEnumerator();
			stateGraphVertexHashMap.enumerate(orderedEnumerator);
			orderedEnumerator.enumerate(columnConsumer);
		}
		
		public virtual void  enumerate(IColumnConsumer columnConsumer)
		{
			stateGraphVertexHashMap.enumerate(new AnonymousClassIStateGraphVertexConsumer(columnConsumer, this));
		}
		
		/// <summary>
		/// Adapter that casts each vertex to IColumn; a vertex of another type throws
		/// InvalidCastException.
		/// </summary>
		private class AnonymousClassIStateGraphVertexConsumer:IStateGraphVertexConsumer
		{
			public AnonymousClassIStateGraphVertexConsumer(IColumnConsumer columnConsumer, ColumnHashMap enclosingInstance)
			{
				InitBlock(columnConsumer, enclosingInstance);
			}
			private void  InitBlock(IColumnConsumer columnConsumer, ColumnHashMap enclosingInstance)
			{
				this.columnConsumer = columnConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			private IColumnConsumer columnConsumer;
			private ColumnHashMap enclosingInstance;
			
			public ColumnHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				columnConsumer.consumeColumn((IColumn) stateGraphVertex);
			}
		}
		
		private ColumnHashMap.OrderedEnumerator createOrderedEnumerator()
		{
			return new ColumnHashMap.OrderedEnumerator(this);
		}
		
		
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		/// <summary>
		/// Builds columnVector by insertion sort on OrdinalPosition while the map enumerates, then
		/// replays it in enumerate.
		/// </summary>
		private class OrderedEnumerator:IStateGraphVertexConsumer
		{
			public OrderedEnumerator(ColumnHashMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ColumnHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				columnVector = new System.Collections.ArrayList(10);
			}
			private ColumnHashMap enclosingInstance;
			private System.Collections.ArrayList columnVector;
			
			public ColumnHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				Column column = (Column) stateGraphVertex;
				int ordinalPosition = column.OrdinalPosition;
				try
				{
					// Columns at position 0 or below are left out. Any exception thrown while
					// inserting is caught, so that column is also missing from this walk.
					if (ordinalPosition > 0)
						insertColumn(column);
				}
				catch (System.Exception)
				{
				}
			}
			
			internal virtual void  enumerate(IColumnConsumer columnConsumer)
			{
				for (int i = 0; i < columnVector.Count; i++)
				{
					Column column = (Column) columnVector[i];
					if (column!=null)
						columnConsumer.consumeColumn(column);
				}
			}
			
			/// <summary>
			/// Returns the index of the first column whose position is strictly greater, so equal
			/// positions keep their arrival order. Example: positions arriving as 3, 1, 2 give [3];
			/// then 1 goes to index 0, giving [1, 3]; then 2 goes to index 1, giving [1, 2, 3].
			/// </summary>
			private int getIndex(int ordinalPosition)
			{
				Column column = null;
				for (int i = 0; i < columnVector.Count; i++)
				{
					column = (Column) columnVector[i];
					if (column.OrdinalPosition > ordinalPosition)
						return i;
				}
				// insertColumn appends for any value not below Count, so this value only means
				// "after the end".
				return columnVector.Count + 1; //set it to index one more than the last one
			}
			
			private void  insertColumn(Column column)
			{
				int index = getIndex(column.OrdinalPosition);
				if (index < columnVector.Count)
					columnVector.Insert(index, column);
				else
					columnVector.Add(column);
			}
		}
	}
}
