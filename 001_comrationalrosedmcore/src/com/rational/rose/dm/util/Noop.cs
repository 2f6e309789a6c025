using System;

namespace com.rational.rose.dm.util
{
	
	/// <summary> Exists primarily to remove the compiler warning generated from an empty
	/// statement.  Calling noop() has the same effect as compiling with the
	/// warning off.  This method should be INLINED by the compiler!  So bad style
	/// but a small performance enhancement.
	/// 
	/// </summary>
	public sealed class Noop
	{
		/// <summary>A simple direct noop method </summary>
		public static void  noop()
		{
		}
		
		/// <summary>Accepts and object to potentially deal with.</summary>
		public static void  sink(System.Object object_Renamed)
		{
		}
		
		/// <summary>Allows a convient way to deal with compiler warnings</summary>
		public static void  sink(System.Object objectA, System.Object objectB)
		{
		}
		
		/// <summary>Allows a convient way to trick a compiler consuming an object</summary>
		public static void  sink(System.Object objectA, System.Object objectB, System.Object objectC)
		{
		}
	}
}
