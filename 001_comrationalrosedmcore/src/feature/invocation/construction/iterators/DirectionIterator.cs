using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	/// <summary> Implementation of IDirectionInteraction which enumerates over IStoredProcedureParameter objects. Each such object represents one such IDirectionInteraction.
	/// *
	/// </summary>
	/// <seealso cref="IDirectionInteraction">
	/// </seealso>
	/// <seealso cref="IStoredProcedureParameter">
	/// 
	/// </seealso>
	public class DirectionIterator : IDirectionIterator, IElementIterator
	{

		private System.Collections.ArrayList m_directionVector = null;
		
		// enumeration
		private System.Collections.IEnumerator m_directionEnumeration = null;
		
		/// <summary> Constructs an instance of this class using the specified IStoredProcedureParameter
		/// *
		/// </summary>
		/// <param name="storedProcedureParameter">the provided IStoredProcedureParameter instance
		/// 
		/// </param>
		public DirectionIterator(IStoredProcedureParameter storedProcedureParameter)
		{
			m_directionVector = new System.Collections.ArrayList(10);
			
			// Direction names are copied in the order the parameter reports them; an empty array
			// gives no elements.
			System.String[] directions = storedProcedureParameter.queryAvailableParameterDirectionNames();
			for (int i = 0; i < directions.Length; i++)
			{
				m_directionVector.Add(directions[i]);
			}
			
			m_directionEnumeration = m_directionVector.GetEnumerator();
		}
		
		/// <summary> Interrogates the direction Iterator and determines if it contains a new element not yet acceessed. 
		/// </summary>
		/// <returns> If the enumeration contains and element which has not been next()'ed  - returns true, ortherwise returns false
		/// 
		/// </returns>
		public virtual bool hasMore()
		{
			// Advances the position; call once before each next().
			return m_directionEnumeration.MoveNext();
		}
		
		/// <summary> Called to fetch a viable IDirectionInteraction from the iterator. As we enumerate over data type objects, if 
		/// the operation null is thrown from the underlying enumeration, we return a null as well. 
		/// </summary>
		/// <returns> an IDirectionInteraction implementor constructed from the connection information or a null if the operation cannot be completed
		/// 
		/// </returns>
		public virtual System.String next()
		{
			try
			{
				// Null entries in the source array are returned as null, indistinguishable from
				// the catch result.
				return (System.String) m_directionEnumeration.Current;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
	}
}
