/*
 * Keeps unique constraints in a StateGraphVertexHashMap keyed by constraint name, and casts each
 * vertex read from it back to UniqueConstraint. Searches by column set and the primary-key search
 * work as visitors. A small finder object is passed to enumerateExistent, which wraps it in
 * StateGraphVertexConsumerAdapter so the map's vertices reach it as unique constraints, and the
 * finder keeps the last match it saw. Nothing is cached, so every search, and every read of
 * PrimaryKeyConstraint, walks the existent entries again.
 */
using System;
using IEnumerator = System.Collections.IEnumerator;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class UniqueConstraintHashMap : IUniqueConstraintHashMapEnumerable
	{
		/// <summary>
		/// Finds the primary key by enumeration, then fetches the stored object again by that key's
		/// name through get_Renamed and casts it to the concrete PrimaryKeyConstraint. If several
		/// primary keys are enumerated, the last one wins.
		/// </summary>
		virtual internal PrimaryKeyConstraint PrimaryKeyConstraint
		{
			get
			{
				// Null when the table has no existent primary key.
				return getPrimaryKeyConstraintObject(getFindPrimaryKeyConstraint().PrimaryKeyConstraint);
			}
			
		}
		/// <summary>
		/// Delegates straight to the underlying map's NotEmpty, with no filtering of its own.
		/// </summary>
		virtual internal bool NotEmpty
		{
			get
			{
				return stateGraphVertexHashMap.NotEmpty;
			}
			
		}
		/// <summary>
		/// Single backing store for every member. Each read casts to UniqueConstraint, so a stored
		/// vertex of any other type throws InvalidCastException.
		/// </summary>
		private StateGraphVertexHashMap stateGraphVertexHashMap;
		
		internal UniqueConstraintHashMap()
		{
			stateGraphVertexHashMap = new StateGraphVertexHashMap();
		}
		
		virtual internal UniqueConstraint get_Renamed(System.String uniqueConstraintName)
		{
			return (UniqueConstraint) stateGraphVertexHashMap.get_Renamed(uniqueConstraintName);
		}
		
		/// <summary>
		/// Passes the name and factory straight to the underlying map and casts what it returns;
		/// how the factory is used is decided by that map.
		/// </summary>
		virtual internal UniqueConstraint put(System.String uniqueConstraintName, IStateGraphVertexFactory uniqueConstraintFactory)
		{
			return (UniqueConstraint) stateGraphVertexHashMap.put(uniqueConstraintName, uniqueConstraintFactory);
		}
		
		virtual internal UniqueConstraint  remove(System.String uniqueConstraintName)
		{
			return (UniqueConstraint) stateGraphVertexHashMap.remove(uniqueConstraintName);
		}
		
		/// <summary>
		/// Asks the map for an existent key through containsExistentKey. containsKeyWithAllStates
		/// uses the map's plain containsKey instead, so pick the one that matches the states the
		/// caller means.
		/// </summary>
		virtual internal bool containsKey(System.String uniqueConstraintName)
		{
			return stateGraphVertexHashMap.containsExistentKey(uniqueConstraintName);
		}
		
		virtual internal bool containsKeyWithAllStates(System.String uniqueConstraintName)
		{
			return stateGraphVertexHashMap.containsKey(uniqueConstraintName);
		}
		
		virtual internal void  changeKey(System.String originalUniqueConstraintName, System.String newUniqueConstraintName)
		{
			stateGraphVertexHashMap.changeKey(originalUniqueConstraintName, newUniqueConstraintName);
		}
		
		/// <summary>
		/// Returns the last existent constraint whose hasKey accepts the given columns, or null
		/// when none does; the matching rule itself lives in hasKey. For example, if constraints A
		/// and B both match and B is enumerated after A, B is returned.
		/// </summary>
		virtual internal IUniqueConstraint find(IColumn[]owningColumnInterfaces)
		{
			FindUniqueConstraint findUniqueConstraint = new FindUniqueConstraint(owningColumnInterfaces, this);
			
			enumerateExistent(findUniqueConstraint);
			
			return findUniqueConstraint.getUniqueConstraint();
		}
		
		/// <summary>
		/// True exactly when find yields a non-null match, so each call costs a full enumeration.
		/// </summary>
		virtual internal bool contains(IColumn[]owningColumnInterfaces)
		{
			
			return find(owningColumnInterfaces) != null;
		}
		
		/// <summary>
		/// Builds a fresh finder and walks the existent entries; true if any of them reports
		/// isPrimaryKeyConstraint.
		/// </summary>
		virtual internal bool containsPrimaryKeyConstraint()
		{
			FindPrimaryKeyConstraint findPrimaryKeyConstraint = getFindPrimaryKeyConstraint();
			
			return findPrimaryKeyConstraint.foundPrimaryKeyConstraint();
		}
		
		/// <summary>
		/// Null input short-circuits to null. Otherwise the result comes from the name lookup in
		/// get_Renamed followed by a cast to PrimaryKeyConstraint.
		/// </summary>
		private PrimaryKeyConstraint getPrimaryKeyConstraintObject(IPrimaryKeyConstraint primaryKeyConstraint)
		{		
			if (primaryKeyConstraint == null)
				return null;
			return (PrimaryKeyConstraint) get_Renamed(primaryKeyConstraint.getName());
		}
		
		/// <summary>
		/// Visits only the entries the map treats as existent, while enumerate goes through the
		/// map's unfiltered enumerate.
		/// </summary>
		public  virtual void  enumerateExistent(IUniqueConstraintConsumer uniqueConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerateExistent(new StateGraphVertexConsumerAdapter(this, uniqueConstraintConsumer));
		}
		
		public  virtual void  enumerate(IUniqueConstraintConsumer uniqueConstraintConsumer)
		{
			stateGraphVertexHashMap.enumerate(new StateGraphVertexConsumerAdapter(this, uniqueConstraintConsumer));
		}
		
		/// <summary>
		/// Returns the finder after the walk, so callers can read either whether a primary key was
		/// found or the key itself.
		/// </summary>
		private FindPrimaryKeyConstraint getFindPrimaryKeyConstraint()
		{
			FindPrimaryKeyConstraint findPrimaryKeyConstraint = new FindPrimaryKeyConstraint(this);
			
			enumerateExistent(findPrimaryKeyConstraint);
			
			return findPrimaryKeyConstraint;
		}
		
		/// <summary>
		/// Same walk as find, but a match must also report isUniqueKeyConstraint, so constraints
		/// answering false there are skipped even when their columns match.
		/// </summary>
		virtual internal IUniqueConstraint findUniqueKeyConstraint(IColumn[]owningColumnInterfaces)
		{
			FindUniqueKeyConstraint findUniqueKeyConstraint = new FindUniqueKeyConstraint(owningColumnInterfaces, this);
			
			enumerateExistent(findUniqueKeyConstraint);
			
			return findUniqueKeyConstraint.getUniqueConstraint();
		}
		/// <summary>
		/// Visitor behind find. It overwrites its result on each column match, so after the walk it
		/// holds the last match, or null if there was none.
		/// </summary>
		public class FindUniqueConstraint : IUniqueConstraintConsumer
		{
			public UniqueConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IColumn[] owningColumnInterfaces;
			private UniqueConstraintHashMap enclosingInstance;
			private IUniqueConstraint uniqueConstraint;
			public FindUniqueConstraint(IColumn[] owningColumnInterfaces, UniqueConstraintHashMap enclosingInstance)
			{
				InitBlock(owningColumnInterfaces, enclosingInstance);
			}
			private void  InitBlock(IColumn[] owningColumnInterfaces, UniqueConstraintHashMap enclosingInstance)
			{
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.enclosingInstance = enclosingInstance;
			}
			
			public  virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				if (uniqueConstraint.hasKey(owningColumnInterfaces))
					this.uniqueConstraint = uniqueConstraint;
			}
			virtual internal IUniqueConstraint getUniqueConstraint()
			{
				return uniqueConstraint;
			}
		}
		/// <summary>
		/// Visitor behind findUniqueKeyConstraint; it keeps the same last-match rule plus the
		/// unique-key test.
		/// </summary>
		public class FindUniqueKeyConstraint : IUniqueConstraintConsumer
		{
			public UniqueConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IColumn[] owningColumnInterfaces;
			private UniqueConstraintHashMap enclosingInstance;
			private IUniqueConstraint uniqueConstraint;
			public FindUniqueKeyConstraint(IColumn[] owningColumnInterfaces, UniqueConstraintHashMap enclosingInstance)
			{
				InitBlock(owningColumnInterfaces, enclosingInstance);
			}
			private void  InitBlock(IColumn[] owningColumnInterfaces, UniqueConstraintHashMap enclosingInstance)
			{
				this.owningColumnInterfaces = owningColumnInterfaces;
				this.enclosingInstance = enclosingInstance;
			}
			
			public  virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				if (uniqueConstraint.hasKey(owningColumnInterfaces) && uniqueConstraint.isUniqueKeyConstraint())
				{
					this.uniqueConstraint = uniqueConstraint;
				}
			}
			virtual internal IUniqueConstraint getUniqueConstraint()
			{
				return uniqueConstraint;
			}
		}
		/// <summary>
		/// Bridges the map's vertex callbacks to a unique-constraint consumer by casting each
		/// vertex. A new adapter is built for each enumeration and bound to one consumer.
		/// </summary>
		private class StateGraphVertexConsumerAdapter:IStateGraphVertexConsumer
		{
			public UniqueConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(UniqueConstraintHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private UniqueConstraintHashMap enclosingInstance;
			
			internal StateGraphVertexConsumerAdapter(UniqueConstraintHashMap enclosingInstance, IUniqueConstraintConsumer uniqueConstraintConsumer)
			{
				InitBlock(enclosingInstance);
				this.uniqueConstraintConsumer = uniqueConstraintConsumer;
			}
			private IUniqueConstraintConsumer uniqueConstraintConsumer;
			public  virtual void  consumeStateGraphVertex(StateGraphVertex stateGraphVertex)
			{
				uniqueConstraintConsumer.consumeUniqueConstraint((UniqueConstraint) stateGraphVertex);
			}
		}
		/// <summary>
		/// Visitor behind PrimaryKeyConstraint and containsPrimaryKeyConstraint. Each constraint
		/// reporting isPrimaryKeyConstraint replaces the previous hit, so the last one enumerated
		/// is kept.
		/// </summary>
		private class FindPrimaryKeyConstraint : IUniqueConstraintConsumer
		{
			virtual internal IPrimaryKeyConstraint PrimaryKeyConstraint
			{
				get
				{
					return primaryKeyConstraint;
				}
				
			}
			public UniqueConstraintHashMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UniqueConstraintHashMap enclosingInstance;
			private IPrimaryKeyConstraint primaryKeyConstraint;
			public FindPrimaryKeyConstraint(UniqueConstraintHashMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(UniqueConstraintHashMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			public  virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				if (uniqueConstraint.isPrimaryKeyConstraint())
					primaryKeyConstraint = (IPrimaryKeyConstraint) uniqueConstraint;
			}
			virtual internal bool foundPrimaryKeyConstraint()
			{
				
				return primaryKeyConstraint != null;
			}
		}
	}
}
