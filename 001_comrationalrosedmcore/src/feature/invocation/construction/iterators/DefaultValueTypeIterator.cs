using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implementation of IDefaultValueTypeIterator which enumerates over IColumn objects. Each such object represents one such IDefaultValueTypeInteraction.
	/// </summary>
	public class DefaultValueTypeIterator : IDefaultValueTypeIterator, IElementIterator
	{

		private System.Collections.ArrayList m_defaultValueTypeVector = null;
		
		// enumeration
		private System.Collections.IEnumerator m_defaultValueTypeEnumeration = null;
		
		/// <summary> Constructs an instance of this class using the specified IColumn
		/// *
		/// </summary>
		/// <param name="column">the provided IColumn instance
		/// 
		/// </param>
		public DefaultValueTypeIterator(IColumn column)
		{
			m_defaultValueTypeVector = new System.Collections.ArrayList(10);
			
			// Names are copied into a private list in the order reported, so the iterator is not
			// affected by later changes to the source array.
			System.String[] defaultValueTypes = column.queryAvailableDefaultValueTypeNames();
			for (int i = 0; i < defaultValueTypes.Length; i++)
			{
				m_defaultValueTypeVector.Add(defaultValueTypes[i]);
			}
			
			m_defaultValueTypeEnumeration = m_defaultValueTypeVector.GetEnumerator();
		}
		/// <summary> Constructs an instance of this class using the specified IDomain
		/// *
		/// </summary>
		/// <param name="domain">the provided IDomain instance
		/// 
		/// </param>
		public DefaultValueTypeIterator(IDomain domain)
		{
			m_defaultValueTypeVector = new System.Collections.ArrayList(10);
			
			// Same copy as the column constructor, taking the names from the domain instead.
			System.String[] defaultValueTypes = domain.queryAvailableDefaultValueTypeNames();
			for (int i = 0; i < defaultValueTypes.Length; i++)
			{
				m_defaultValueTypeVector.Add(defaultValueTypes[i]);
			}
			
			m_defaultValueTypeEnumeration = m_defaultValueTypeVector.GetEnumerator();
		}
		
		/// <summary> Constructs an instance of this class using the specified IStoredProcedure
		/// *
		/// </summary>
		/// <param name="storedProcedure">the provided IStoredProcedure instance
		/// 
		/// </param>
		public DefaultValueTypeIterator(IStoredProcedure storedProcedure)
		{
			m_defaultValueTypeVector = new System.Collections.ArrayList(10);
			
			// Same copy, taking the names from the stored procedure.
			System.String[] defaultValueTypes = storedProcedure.queryAvailableDefaultValueTypeNames();
			for (int i = 0; i < defaultValueTypes.Length; i++)
			{
				m_defaultValueTypeVector.Add(defaultValueTypes[i]);
			}
			
			m_defaultValueTypeEnumeration = m_defaultValueTypeVector.GetEnumerator();
		}
		/// <summary> Constructs an instance of this class using the specified IStoredProcedureParameter
		/// *
		/// </summary>
		/// <param name="storedProcedureParameter">the provided IStoredProcedureParameter instance
		/// 
		/// </param>
		public DefaultValueTypeIterator(IStoredProcedureParameter storedProcedureParameter)
		{
			m_defaultValueTypeVector = new System.Collections.ArrayList(10);
			
			// Same copy, taking the names from the stored procedure parameter.
			System.String[] defaultValueTypes = storedProcedureParameter.queryAvailableDefaultValueTypeNames();
			for (int i = 0; i < defaultValueTypes.Length; i++)
			{
				m_defaultValueTypeVector.Add(defaultValueTypes[i]);
			}
			
			m_defaultValueTypeEnumeration = m_defaultValueTypeVector.GetEnumerator();
		}
		
		/// <summary> Interrogates the DefaultValueType Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; pair each call with exactly one next().
			return m_defaultValueTypeEnumeration.MoveNext();
		}
		
		/// <summary> Called to fetch a viable IDefaultValueTypeInteraction from the iterator. As we enumerate over data type objects, if 
		/// the operation null is thrown from the underlying enumeration, we return a null as well. 
		/// </summary>
		/// <returns> an IDefaultValueTypeInteraction implementor constructed from the connection information or a null if the operation cannot be completed
		/// 
		/// </returns>
		public virtual System.String next()
		{
			try
			{
				// Returns plain type names, not interaction objects.
				return (System.String) m_defaultValueTypeEnumeration.Current;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
	}
}
