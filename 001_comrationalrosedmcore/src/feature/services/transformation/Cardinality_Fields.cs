namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> The multiplicities the transformation writes on object model association ends.</summary>
	public struct Cardinality_Fields
	{
		public const System.String CARDINALITY_ONE = "1";
		public const System.String CARDINALITY_ZERO_TO_ONE = "0..1";
		public const System.String CARDINALITY_ZERO_OR_MORE = "0..*";
		public const System.String CARDINALITY_ONE_OR_MORE = "1..*";
	}
}
