namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the encoding of a database or table (EncodingEnumeration_Fields, ITable_EncodingEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ENCODING_Fields
	{
		public const sbyte ASCII = 1;
		public const sbyte EBCDIC = 2;
		public const sbyte UNICODE = 3;
		public const sbyte NOT_USED = 4;
	}
}
