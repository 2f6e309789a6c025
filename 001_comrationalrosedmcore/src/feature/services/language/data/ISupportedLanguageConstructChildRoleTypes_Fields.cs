namespace com.rational.rose.dm.core.feature.services.language.data
{
	using IOrderedDataCollection_Fields = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedDataCollection_Fields;

	/// <summary>
	/// The value types a data shape slot of a model element can hold, as the storage type codes.
	/// </summary>
	public struct ISupportedLanguageConstructChildRoleTypes_Fields
	{
		public const sbyte STRING = IOrderedDataCollection_Fields.STRING_DATA_TYPE;
		public const sbyte BYTE = IOrderedDataCollection_Fields.BYTE_DATA_TYPE;
		public const sbyte INTEGER = IOrderedDataCollection_Fields.INTEGER_DATA_TYPE;
		public const sbyte BOOLEAN = IOrderedDataCollection_Fields.BOOLEAN_DATA_TYPE;
	}
}
