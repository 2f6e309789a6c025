namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using ICheckOptionIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckOptionIterator;
	
	/// <summary> This class is an iterator of CheckOption Interaction adapter objects.
	/// It provides a common interface for the session to interact with the User
	/// Interaction level.  This eliminates the need for the session to know DM level
	/// vectors.
	/// 
	/// </summary>
	public class CheckOptionIterator:ICheckOptionIterator
	{
		private System.Collections.IEnumerator m_CheckOptionEnumeration = null;
		
		/// <summary> This constructor for the Check Option Iterator which builds an Iterator
		/// object of Check Option objects from domain or table objects.
		/// 
		/// </summary>
		/// <param name="checkOptions">IEnumerator - DM Level CheckOption Iterator.
		/// </param>
		public CheckOptionIterator(System.Collections.IEnumerator checkOptions)
		{
			// The supplied enumerator is used directly, so advancing it elsewhere also advances
			// this iterator.
			m_CheckOptionEnumeration = checkOptions;
		}
		
		
		public virtual bool hasMore()
		{
			return m_CheckOptionEnumeration.MoveNext();
		}
		
		
		public virtual int next()
		{
			try
			{
				// The current element must be a boxed sbyte; any other boxed type throws
				// InvalidCastException on unboxing.
				switch ((sbyte) m_CheckOptionEnumeration.Current)
				{
					case 0:
						return 0;
					
					case 1:
						return 1;
					
					case 2:
						return 2;
					
					// Values outside 0 to 2 map to 0, the same as an unrecognised or missing
					// option.
					default:
						return 0;
				}
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return 0;
			}
		}
	}
}
