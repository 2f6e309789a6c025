using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary>  
	///  This interface contains string constants for the various types of OM relations(aggregation etc) .
	///  These string constants stand in for an enumeration.
	/// </summary>
	///  <seealso cref="RelationItemInfo">
	///  </seealso>
	public struct ObjectModelRelationType_Fields
	{
		/// <summary>
		/// These text values stand in for an enumeration and are compared as plain strings.
		/// </summary>
		public const String AGGREGATION = "Aggregation";
		public const String ASSOCIATION = "Association";
		public const String GENERALIZATION = "Generalization";
	}
}
