namespace com.rational.rose.dm.util
{
	///<summary>* A class to encapsulate a mutable Integer state.<p>
	/// *</summary>
	
	public class MutableInteger
	{
		virtual public int Value
		{
			get
			{
				return mutableIntegerState;
			}
			
		}
		
		///<summary>* Constructors											    *
		/// *									                        *</summary>
		
		public MutableInteger(int initialMutableIntegerState)
		{
			mutableIntegerState = initialMutableIntegerState;
		}
		
		///<summary>* Mutators										    *
		/// *									                        *</summary>
		
		virtual public void  set_Renamed(int mutableIntegerState)
		{
			this.mutableIntegerState = mutableIntegerState;
		}
		
		/// <summary>
		/// Pre-increment, so the new value is returned: 4 becomes 5 and 5 is returned. int.MaxValue
		/// wraps to int.MinValue.
		/// </summary>
		virtual public int increaseByOne()
		{
			return ++mutableIntegerState;
		}
		
		/// <summary>
		/// Returns the value after decrement; int.MinValue wraps to int.MaxValue.
		/// </summary>
		virtual public int decreaseByOne()
		{
			return --mutableIntegerState;
		}
		
		private int mutableIntegerState;
	}
}
