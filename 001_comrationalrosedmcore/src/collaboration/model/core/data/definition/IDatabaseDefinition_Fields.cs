using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	
	/// <summary> IDatabaseDefinition
	/// 
	/// </summary>
	public struct IDatabaseDefinition_Fields
	{
		/// <summary>
		/// Equal to Int32.MaxValue, used as an unbounded limit.
		/// </summary>
		public static readonly System.Int32 INFINIT = 2147483647;
	}
}
