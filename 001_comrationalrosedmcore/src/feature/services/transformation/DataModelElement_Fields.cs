namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> The kinds of an {@link IDataModelElement}; the values are those of
	/// {@link elementType_Fields}.</summary>
	public struct DataModelElement_Fields
	{
		public const int TABLE = elementType_Fields.ELEMENT_TABLE;
		public const int COLUMN = elementType_Fields.ELEMENT_COLUMN;
		public const int RELATIONSHIP = elementType_Fields.ELEMENT_RELATIONSHIP;
	}
}
