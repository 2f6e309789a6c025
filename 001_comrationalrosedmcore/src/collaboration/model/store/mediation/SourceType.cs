namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// What a traceability link of a transitory element points at. The codes are read per kind of
	/// element, so they repeat across kinds: the transformation links schemas, tables created from
	/// classes and associations with 0, attribute columns and derived relationships with 2, and
	/// association class tables and generalizations with 3.
	/// </summary>
	public struct SourceType
	{
		// schemas
		public const sbyte OMPACKAGE = 0;
		// tables and views
		public const sbyte OMCLASS = 0;
		public const sbyte ASSOCIATION_CLASS = 3;
		public const sbyte NTON_ASSOCIATION = 4;
		public const sbyte ONETON_ASSOCIATION = 5;
		public const sbyte QUALIFIED_CLASS = 6;
		public const sbyte ROLE_DOWN = 7;
		public const sbyte ROLE_UPWARD = 8;
		public const sbyte MIINSTANTIATOR_SUBTYPE = 9;
		public const sbyte MIINSTANTIATOR_SUPERTYPE = 10;
		// columns
		public const sbyte COLUMN = 2;
		public const sbyte FOREIGN_KEY = 4;
		public const sbyte KEY = 5;
		public const sbyte UNKNOWN = 6;
		public const sbyte VIEW_COLUMN = 7;
		// relationships
		public const sbyte ASSOCIATION = 0;
		public const sbyte COMPOSITE_AGGREGATE = 1;
		public const sbyte SOURCE_ROLE = 2;
		public const sbyte GENERALIZATION = 3;
	}
}
