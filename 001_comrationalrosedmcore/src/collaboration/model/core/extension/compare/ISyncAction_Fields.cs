using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary> 
	/// 	This interface specifies the options available as part of the synchronization task
	/// </summary> 
	public struct ISyncAction_Fields
	{
		/// <summary> Action value of import</summary> 
		public const System.SByte IMPORT = 0;
		
		/// <summary> Action value of export</summary> 
		public const System.SByte EXPORT = 1;
		
		/// <summary> Action value of delete</summary> 
		public const System.SByte DELETE = 2;
		
		/// <summary> Action value of ignore</summary> 
		public const System.SByte IGNORE = 3;
		
		/// <summary> Action value of indeterminate, i.e. not specified</summary> 
		public const System.SByte INDETERMINATE = 4;
		
		/// <summary> Total number of enumerated items.</summary> 
		public const System.SByte ENUMERATION_LENGTH = 5;
	}
}
