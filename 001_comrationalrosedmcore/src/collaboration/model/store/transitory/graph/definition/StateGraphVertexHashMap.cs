using System;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	
	/// <summary>
	/// Keys are always lower-cased before they reach the hashtable, so lookups, puts, removes and
	/// re-keys are case-insensitive. Two names that differ only in case share one entry.
	/// </summary>
	public class StateGraphVertexHashMap:AbstractHashMap, IStateGraphVertexHashMapEnumerable
	{
		
		/// <summary> returns whether this hash map is empty
		/// 
		/// </summary>
		/// <returns> <code>true</code> if this map is empty, false otherwise
		/// </returns>
		public override bool Empty
		{
			get
			{
				return (hashtable.Count == 0);
			}
			
		}
		public virtual bool NotEmpty
		{
			get
			{
				return !Empty;
			}
			
		}/// <summary> returns the StateGraphVertex associated with the <code>stateGraphVertexName</code> key
		/// 
		/// </summary>
		/// <param name="stateGraphVertexName">the name of the newly created StateGraphVertex instance
		/// </param>
		/// <returns> the StateGraphVertex associated with the <code>stateGraphVertexName</code>
		/// </returns>
		virtual public StateGraphVertex get_Renamed(System.String stateGraphVertexName)
		{
			// Returns null when the name is absent, because a Hashtable indexer does not throw for
			// a missing key. A null name throws when ToLower is called.
			return (StateGraphVertex) hashtable[stateGraphVertexName.ToLower()];
		}
		/// <summary> puts a newly created StateGraphVertex instance into storage and associates the name
		/// <code> stateGraphVertexName</code> as key
		/// 
		/// </summary>
		/// <param name="stateGraphVertexName">the name of the newly created StateGraphVertex instance
		/// </param>
		/// <param name="stateGraphVertexFactory">the factory class of the StateGraphVertex to insert
		/// </param>
		/// <returns> the newly created StateGraphVertex object
		/// </returns>
		virtual public StateGraphVertex put(System.String stateGraphVertexName, IStateGraphVertexFactory stateGraphVertexFactory)
		{
			StateGraphVertex stateGraphVertexRead;
			// An existing vertex is never replaced. The factory is only called for a new name, and
			// a repeated put marks the stored vertex as added again and returns that same
			// instance.
			if (containsKey(stateGraphVertexName))
			{
				stateGraphVertexRead = get_Renamed(stateGraphVertexName);
				// added() executes in the StateGraphVertex class
				stateGraphVertexRead.added();
			}
			else
			{
				stateGraphVertexRead = stateGraphVertexFactory.createStateGraphVertex();
				// This resolves to the private put(string, StateGraphVertex) overload, which
				// stores the vertex under the lower-cased name.
				put(stateGraphVertexName, stateGraphVertexRead);
			}
			return stateGraphVertexRead;
		}
		/// <summary> marks the StateGraphVertex object associated with the key as removed
		/// 
		/// </summary>
		/// <param name="stateGraphVertexName">the key of the StateGraphVertex object
		/// </param>
		/// <returns> the StateGraphVertex object marked as removed
		/// </returns>
		virtual public StateGraphVertex remove(System.String stateGraphVertexName)
		{
			// Removal here only changes the vertex state and leaves it in the hashtable, so
			// containsKey stays true afterwards. If the name is absent, get_Renamed returns null
			// and the removed() call throws.
			StateGraphVertex stateGraphVertexRead = get_Renamed(stateGraphVertexName);
			stateGraphVertexRead.removed();
			return stateGraphVertexRead;
		}
		/// <summary> puts a StateGraphVertex instance into storage and associates a <code>stateGraphVertexName</code> as
		/// key.  Note:  The directed StateGraphVertex is the one in which the returned StateGraphVertex is removed
		/// from storage.  The Edge is added to the directedStateGraphVertex using the name in the hashGraphVertex.
		/// 
		/// </summary>
		/// <param name="directingStateGraphVertex">the StateGraphVertex with an Edge directed from it to the
		/// StateGraphVertex
		/// </param>
		/// <param name="directedStateGraphVertex">the StateGraphVertex with an Edge directed to it from the
		/// StateGraphVertex
		/// </param>
		/// <param name="directedStateGraphVertexName">the name of the stateGraphVertex used to associate the directed
		/// Edge
		/// </param>
		/// <returns> the previous StateGraphVertex object stored under that name
		/// </returns>
		virtual public StateGraphVertex putReference(StateGraphVertex directingStateGraphVertex, StateGraphVertex directedStateGraphVertex, System.String directedStateGraphVertexName)
		{
			// The edge is added before the vertex is stored. Storing under an existing name
			// overwrites the old entry, and the old vertex is returned.
			directedStateGraphVertex.addGraphEdgeFrom(directingStateGraphVertex);
			StateGraphVertex stateGraphVertexRead = (StateGraphVertex) SupportClass.PutElement(hashtable, directedStateGraphVertexName.ToLower(), directedStateGraphVertex);
			return stateGraphVertexRead;
		}
		/// <summary> removes the StateGraphVertex instance from storage associated by the key <code>directedStateGraphVertexName</code>.
		/// Note:  The directed StateGraphVertex is the one in which the returned StateGraphVertex is removed
		/// from storage.  The Edge removed from the directedStateGraphVertex using the name in the hashGraphVertex.
		/// 
		/// </summary>
		/// <param name="directedStateGraphVertexName">the name of the StateGraphVertex instance
		/// </param>
		/// <param name="directingStateGraphVertex">the StateGraphVertex with an Edge directed from it to the
		/// StateGraphVertex
		/// </param>
		/// <param name="directedStateGraphVertex">the StateGraphVertex with an Edge directed to it from the
		/// StateGraphVertex
		/// </param>
		/// <returns> the removed StateGraphVertex object
		/// </returns>
		virtual public StateGraphVertex removeReference(StateGraphVertex directingStateGraphVertex, StateGraphVertex directedStateGraphVertex, System.String directedStateGraphVertexName)
		{
			// The edge is removed from the directing vertex, while putReference adds it on the
			// directed vertex. The entry is then removed by name, and null is returned if there
			// was none.
			directingStateGraphVertex.removeGraphEdgeTo(directedStateGraphVertex);
			StateGraphVertex stateGraphVertexRead = (StateGraphVertex) SupportClass.HashtableRemove(hashtable, directedStateGraphVertexName.ToLower());
			return stateGraphVertexRead;
		}
		/// <summary> returns whether a stateGraphVertexName is contained as a key in this HashMap
		/// 
		/// </summary>
		/// <param name="stateGraphVertexName">the key to test for
		/// </param>
		/// <returns> <code>true</code> if the StateGraphVertex is a contained within this HashMap,
		/// <code>false</code> otherwise
		/// </returns>
		virtual public bool containsKey(System.String stateGraphVertexName)
		{
			return hashtable.ContainsKey(stateGraphVertexName.ToLower());
		}
		/// <summary> returns whether a stateGraphVertex is contained as an object within this HashMap
		/// 
		/// </summary>
		/// <param name="stateGraphVertexName">the key to test for
		/// </param>
		/// <returns> <code>true</code> if the StateGraphVertex is a contained within this HashMap and is existent,
		/// <code>false</code> otherwise
		/// </returns>
		virtual public bool containsExistentKey(System.String stateGraphVertexName)
		{
			// Evaluation short-circuits, so Existent is only read when the key is present and
			// get_Renamed cannot return null here.
			if ((containsKey(stateGraphVertexName)) && (get_Renamed(stateGraphVertexName).Existent))
				return true;
			else
				return false;
		}
		/// <summary> returns whether a stateGraphVertex is contained as an object within this HashMap
		/// 
		/// </summary>
		/// <param name="stateGraphVertex">the stateGraphVertex to test for
		/// </param>
		/// <returns> <code>true</code> if the StateGraphVertex is a contained within this HashMap,
		/// <code>false</code> otherwise
		/// </returns>
		virtual public bool contains(StateGraphVertex stateGraphVertex)
		{
			// Hashtable.Contains tests keys, not values, so the stored vertices are searched
			// with ContainsValue instead of comparing against the lower-cased name strings.
			return hashtable.ContainsValue(stateGraphVertex);
		}
		/*
		* Change the key associated with a StateGraphVertex
		*
		* @param originalKey the original name of the model to use the key
		* @param newKey the new name of the model to use the key
		*/
		virtual public void  changeKey(System.String originalKey, System.String newKey)
		{
			// The vertex is read before its old entry is removed, because the lookup would find
			// nothing afterwards. The vertex state is left unchanged.
			StateGraphVertex stateGraphVertexRead = get_Renamed(originalKey);
			SupportClass.HashtableRemove(hashtable, originalKey.ToLower());
			// If newKey already names another vertex, that entry is overwritten. When both keys
			// lower-case to the same string, the vertex is stored back under the same key.
			put(newKey, stateGraphVertexRead);
		}
		
		/// <summary> private helper method to store key and StateGraphVertex pair in a hashMap
		/// 
		/// </summary>
		/// <param name="stateGraphVertexName">the name of the newly created StateGraphVertex instance
		/// </param>
		/// <param name="stateGraphVertex">the StateGraphVertex object
		/// </param>
		/// <returns> the previous StateGraphVertex object
		/// </returns>
		private StateGraphVertex put(System.String stateGraphVertexName, StateGraphVertex stateGraphVertex)
		{
			StateGraphVertex stateGraphVertexRead = (StateGraphVertex) SupportClass.PutElement(hashtable, stateGraphVertexName.ToLower(), stateGraphVertex);
			return stateGraphVertexRead;
		}
		
		/// <summary> enumerates through a hashMap and consumes a StateGraphVertex object for each key in the hashMap
		/// that is not in state equal to or matching any of the values in <code>stateToExclude</code>
		/// 
		/// </summary>
		/// <param name="stateGraphVertexConsumer">the StateGraphVertexConsumer which consumes the StateGraphVertex
		/// objects enumerated over
		/// </param>
		/// <param name="stateToExclude">an array of state values </param>
		public virtual void  enumerate(IStateGraphVertexConsumer stateGraphVertexConsumer, sbyte[] stateToExclude)
		{
			// The filter is wrapped as a generic object consumer so that the base enumeration can
			// drive it.
			enumerate(new AnonymousClassIObjectConsumer(stateToExclude, stateGraphVertexConsumer, this));
		}

		/// <summary>
		/// Adapts the generic object consumer to the typed vertex consumer, skipping any vertex
		/// whose state value appears in the exclusion list.
		/// </summary>
		private class AnonymousClassIObjectConsumer : IObjectConsumer
		{
			public AnonymousClassIObjectConsumer(sbyte[] stateToExclude, IStateGraphVertexConsumer stateGraphVertexConsumer, StateGraphVertexHashMap enclosingInstance)
			{
				InitBlock(stateToExclude, stateGraphVertexConsumer, enclosingInstance);
			}
			private void  InitBlock(sbyte[] stateToExclude, IStateGraphVertexConsumer stateGraphVertexConsumer, StateGraphVertexHashMap enclosingInstance)
			{
				this.stateToExclude = stateToExclude;
				this.stateGraphVertexConsumer = stateGraphVertexConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			private sbyte[] stateToExclude;
			private IStateGraphVertexConsumer stateGraphVertexConsumer;
			private StateGraphVertexHashMap enclosingInstance;
			public StateGraphVertexHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeObject(System.Object object_Renamed)
			{
				StateGraphVertex stateGraphVertex = (StateGraphVertex) object_Renamed;
				sbyte stateValue = stateGraphVertex.StateVal;
				// The loop index is an sbyte, so an exclusion array longer than 127 entries
				// overflows the index. With an empty array every vertex is passed on.
				for (sbyte index = 0; index < stateToExclude.Length; index++)
				{
					if (stateValue == stateToExclude[index])
					{
						// One match is enough to skip the vertex. Duplicate state values in the
						// list have no extra effect.
						return ;
					}
				}
				stateGraphVertexConsumer.consumeStateGraphVertex(stateGraphVertex);
			}
		}
		/// <summary> Enumerates through a hashMap and consumes a StateGraphVertex object for each key in the hashMap
		/// 
		/// </summary>
		/// <param name="stateGraphVertexConsumer">the StateGraphVertexConsumer which consumes the StateGraphVertex
		/// objects enumerated over
		/// </param>
		public virtual void  enumerate(IStateGraphVertexConsumer stateGraphVertexConsumer)
		{
			// expect no states to exclude
			this.enumerate(stateGraphVertexConsumer, new sbyte[0]);
		}
		/// <summary> Enumerates through a hashMap and consumes a StateGraphVertex object for each key in the hashMap that is
		/// in an existent state
		/// 
		/// </summary>
		/// <param name="stateGraphVertexConsumer">the StateGraphVertexConsumer which consumes the StateGraphVertex
		/// objects enumerated over
		/// </param>
		public virtual void  enumerateExistent(IStateGraphVertexConsumer stateGraphVertexConsumer)
		{
			// only exclude the NON_EXISTENT
			this.enumerate(stateGraphVertexConsumer, new sbyte[]{3, 4});
		}
	}
}
