using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implementation of IDataTypeInteraction which enumerates over IColumn objects. Each such object represents one such IDataTypeInteraction.
	/// </summary>
	public class DataTypeIterator : IDataTypeIterator, IElementIterator
	{
		
		//vector holding the elements to iterate over
		private System.Collections.ArrayList m_typeVector = null;
		//enumeration
		private System.Collections.IEnumerator m_typeEnumeration = null;
		//column
		private IColumn m_column = null;
		
		//domain
		private IDomain m_domain = null;
		
		//storedProcedure
		private IStoredProcedure m_storedProcedure = null;
		
		/// <summary> IModelStoreInteractionAdvisor class responsible for mediating interactions between the model store interaction domain classes and the transitory graph (uml) 
		/// domain classes 
		/// </summary>
		private IModelStoreInteractionAdvisor m_advisor = null;
		
		/// <summary> IUserInteractionConnection class responsible for encapusulation of user interaction connection parameters 
		/// </summary>
		private IUserInteractionConnection m_userInteractionConnection = null;

		/// <summary> Constructs an instance of this class using the specified IModelStoreInteractionAdvisor, IUserInteractionConnection and IColumn 
		/// *
		/// </summary>
		/// <param name="advisor">the provided IModelStoreInteractionAdvisor instance
		/// 
		/// </param>
		/// <param name="userInteractionConnection">the provided IUserInteractionConnection instance
		/// 
		/// </param>
		public DataTypeIterator(IColumn column, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_column = column;
			m_advisor = advisor;
			m_typeVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			// One adapter per available type, built eagerly in the order the column reports them;
			// an empty array yields an iterator that has no elements.
			System.String[] dataTypes = column.queryAvailableDataTypes();
			for (int i = 0; i < dataTypes.Length; i++)
			{
                DataTypeInteractionTransitoryAdapter dataTypeInteraction =
                        new DataTypeInteractionTransitoryAdapter(dataTypes[i],
                                                                 this.m_column,
                                                                 this.m_advisor,
                                                                 m_userInteractionConnection);
				m_typeVector.Add(dataTypeInteraction);
			}
			
			m_typeEnumeration = m_typeVector.GetEnumerator();
		}
		
		/// <summary> Constructs an instance of this class using the specified IModelStoreInteractionAdvisor, IUserInteractionConnection and IDomain 
		/// *
		/// </summary>
		/// <param name="advisor">the provided IModelStoreInteractionAdvisor instance
		/// 
		/// </param>
		/// <param name="userInteractionConnection">the provided IUserInteractionConnection instance
		/// 
		/// </param>
		public DataTypeIterator(IDomain domain, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_domain = domain;
			m_advisor = advisor;
			m_typeVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			// The domain's own name is offered as a type too: if no available type equals it, it
			// is appended last.
			System.String[] dataTypes = domain.queryAvailableDataTypes();
			bool found = false;
			System.String domainNameString = domain.getName();
			for (int i = 0; i < dataTypes.Length; i++)
			{
                DataTypeInteractionTransitoryAdapter dataTypeInteraction =
                        new DataTypeInteractionTransitoryAdapter(dataTypes[i],
                                                                 this.m_domain,
                                                                 this.m_advisor,
                                                                 m_userInteractionConnection);

				m_typeVector.Add(dataTypeInteraction);

				// The comparison is ordinal and case-sensitive, so a type differing from the
				// domain name only in case still triggers the extra entry.
				if (dataTypes[i].Equals(domainNameString))
					found = true;
			}
			
			// Example: types {"INT","CHAR"} with domain name "MyDom" yield INT, CHAR, MyDom; if
			// the name were "INT" only the two are yielded.
			if (!found)
			{
                DataTypeInteractionTransitoryAdapter dataTypeInteraction =
                        new DataTypeInteractionTransitoryAdapter(
                                domainNameString,
                                this.m_domain,
                                this.m_advisor,
                                m_userInteractionConnection);

				m_typeVector.Add(dataTypeInteraction);
			}

			m_typeEnumeration = m_typeVector.GetEnumerator();
		}


		public DataTypeIterator(IStoredProcedure storedProcedure, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_storedProcedure = storedProcedure;
			m_advisor = advisor;
			m_typeVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			// Unlike the domain constructor, no extra entry is appended here.
			System.String[] dataTypes = storedProcedure.queryAvailableDataTypes();
			for (int i = 0; i < dataTypes.Length; i++)
			{
                DataTypeInteractionTransitoryAdapter dataTypeInteraction =
                        new DataTypeInteractionTransitoryAdapter(dataTypes[i],
                                                                 this.m_storedProcedure,
                                                                 this.m_advisor,
                                                                 m_userInteractionConnection);
				m_typeVector.Add(dataTypeInteraction);
			}
			
			m_typeEnumeration = m_typeVector.GetEnumerator();
		}
		
		/// <summary> Interrogates the Data Type Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; each call must be followed by at most one next().
			return m_typeEnumeration.MoveNext();
		}
		
		/// <summary> Called to fetch a viable IDataTypeInteraction from the iterator. As we enumerate over data type objects, if 
		/// the operation null is thrown from the underlying enumeration, we return a null as well. 
		/// </summary>
		/// <returns> an IDataTypeInteraction implementor constructed from the connection information or a null if the operation cannot be completed
		/// 
		/// </returns>
		public virtual IDataTypeInteraction next()
		{
			try
			{
				// Adapters were built in the constructor, so repeated reads at one position return
				// the same instance.
				return (IDataTypeInteraction) m_typeEnumeration.Current;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
	}
}
