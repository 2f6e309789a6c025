/*
 * Wraps one bool in a class, so every holder of the same reference sees each change; setAsTrue and
 * setAsFalse both go through set_Renamed.
 */
using System;

namespace com.rational.rose.dm.util
{
	
	///<summary>* A class to encapsulate a mutable Boolean state.<p>
	/// *</summary>
	
	public class MutableBoolean
	{
		virtual public bool True
		{
			get
			{
				return mutableBooleanState;
			}
			
		}
		virtual public bool False
		{
			get
			{
				// False reads the virtual True instead of the field, so an override of True also
				// changes False.
				return !True;
			}
			
		}
		
		///<summary>* Constructors											    *
		/// *									                        *</summary>
		
		public MutableBoolean(bool initialMutableBooleanState)
		{
			mutableBooleanState = initialMutableBooleanState;
		}
		
		///<summary>* Mutators										    *
		/// *									                        *</summary>
		
		virtual public void  set_Renamed(bool mutableBooleanState)
		{
			this.mutableBooleanState = mutableBooleanState;
		}
		
		virtual public void  setAsTrue()
		{
			set_Renamed(true);
		}
		
		virtual public void  setAsFalse()
		{
			set_Renamed(false);
		}
		
		private bool mutableBooleanState;
	}
}
