using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{

	/// <summary>
	/// The database iterator enumerates the candidate databases a schema can be relocated to. If the target database interaction
	/// adapter is created by the database iterator, the IModelStoreInteractionAdvisor and IUserInteractionConnection objects are set.
	/// This allows the target database interaction adapter to commit the user's request for relocation.
	/// </summary>
	public class DatabaseIterator : IDatabaseIterator, IElementIterator
	{
		
		//vector holding the database elements to iterate over
		internal System.Collections.ArrayList m_databaseVector = null;
		
		//enumeration
		internal IEnumerator m_databaseEnumeration = null;
		
		/// <summary> IModelStoreInteractionAdvisor class responsible for mediating interactions between the model store interaction domain classes and the model store (uml) 
		/// domain classes 
		/// </summary>
		internal IModelStoreInteractionAdvisor m_advisor = null;
		
		/// <summary> IUserInteractionConnection class responsible for encapusulation of user interaction connection parameters 
		/// </summary>
		internal IUserInteractionConnection m_userInteractionConnection = null;

		/// <summary> Constructs an instance of this class using the specified ISchema, IModelStoreInteractionAdvisor and IUserInteractionConnection 
		/// *
		/// </summary>
		/// <param name="advisor">the provided IModelStoreInteractionAdvisor instance
		/// 
		/// </param>
		/// <param name="userInteractionConnection">the provided IUserInteractionConnection instance
		/// 
		/// </param>
		public DatabaseIterator(ISchema schema, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			// The advisor and connection are stored before the schema is enumerated, and every
			// adapter built in next() is handed both so it can commit a relocation request.
			m_advisor = advisor;
			m_databaseVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			// The schema pushes each candidate into m_databaseVector through the consumer; the
			// enumerator is taken only afterwards, because adding to an ArrayList after
			// GetEnumerator invalidates that enumerator.
			schema.enumerateCandidateDatabasesToRelocateTo(new AnonymousClassIDatabaseConsumer(this));
			m_databaseEnumeration = m_databaseVector.GetEnumerator();
		}
		
		/// <summary>
		/// Collects each database the schema offers, in the order the schema offers it, with
		/// duplicates kept.
		/// </summary>
		private class AnonymousClassIDatabaseConsumer : IDatabaseConsumer
		{
			public virtual void  consumeDatabase(IDatabase database)
			{
				Enclosing_Instance.m_databaseVector.Add(database);
			}
			private DatabaseIterator enclosingInstance;
			public DatabaseIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal AnonymousClassIDatabaseConsumer(DatabaseIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DatabaseIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}

		/// <summary> Constructs an instance of this class over the specified list of databases 
		/// *
		/// </summary>
		/// <param name="databaseVector">the databases to iterate over
		/// 
		/// </param>
		public DatabaseIterator(ArrayList databaseVector)
		{
			// The given list is used as is, not copied, and no advisor or connection is set, so
			// adapters built by next() receive null for both.
			m_databaseVector = databaseVector;
			m_databaseEnumeration = databaseVector.GetEnumerator();
		}
		
		/// <summary> Interrogates the and enumeration and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// hasMore advances the enumerator, so it must be called exactly once before each
			// next(); calling it twice skips an element.
			return m_databaseEnumeration.MoveNext();
		}
		
		/// <summary> Called to fetch a viable IDatabaseInteraction from the iterator. As we enumerate over database objects, if 
		/// the operation null is thrown from the underlying enumeration, we return a null as well. 
		/// </summary>
		/// <returns> an IDatabaseInteraction implementor constructed from the connection information or a null if the operation cannot be completed
		/// 
		/// </returns>
		public virtual IDatabaseInteraction next()
		{
			try
			{
                // Current throws InvalidOperationException, not ArgumentOutOfRangeException, when
                // read before the first hasMore or after the end, so that case escapes the catch
                // below.
                IDatabase database = (IDatabase)m_databaseEnumeration.Current;

                // A new adapter is built on every call, so two reads of the same position give two
                // distinct objects.
                DatabaseInteractionTransitoryAdapter dbInteraction =
                        new DatabaseInteractionTransitoryAdapter(database,
                                                                 this.m_advisor,
                                                                 m_userInteractionConnection);
				return dbInteraction;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
			
		}
	}
}
