using System;

namespace com.rational.rose.dm.util
{
	
	///<summary>* A class to encapsulate a mutable String state.<p>
	/// *</summary>
	
	public class MutableString
	{
		///<summary>* Constructors											    *
		/// *									                        *</summary>
		
		public MutableString()
		{
			// Starts as an empty string, not null.
			mutableStringState = new System.Text.StringBuilder().ToString();
		}
		
		public MutableString(System.String initialMutableStringState)
		{
			// A null argument is kept as null, and ToString then returns null.
			mutableStringState = initialMutableStringState;
		}
		
		///<summary>* Mutators										    *
		/// *									                        *</summary>
		
		virtual public void  set_Renamed(System.String mutableStringState)
		{
			this.mutableStringState = mutableStringState;
		}
		
		virtual public void  append(System.String str)
		{
			// Concatenation treats null as empty, so appending "x" to a null state gives "x".
			mutableStringState += str;
		}
		///<summary>* Overrriden public methods							*
		/// *                         	                            *</summary>
		
		public override System.String ToString()
		{
			return mutableStringState;
		}
		
		private System.String mutableStringState;
	}
}
