namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> How a lookup table (a table keyed by the keys of two parent tables) maps to the
	/// object model.</summary>
	public struct lookupTypeEnum_Fields
	{
		/// <summary> Only the two parents' keys: a many to many association.</summary>
		public const int N2N_ASSOCIATION = 0;
		/// <summary> The parents' keys and further key columns: a qualified association.</summary>
		public const int QUALIFIED_ASSOCIATION = 1;
		/// <summary> Further non key columns: an association class.</summary>
		public const int ASSOCIATION_CLASS = 2;
	}
}
