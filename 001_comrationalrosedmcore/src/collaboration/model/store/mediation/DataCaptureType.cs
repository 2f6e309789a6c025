namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the data capture option of a table (ITable_DataCaptureEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct DataCaptureType
	{
		public const sbyte CHANGES = 1;
		public const sbyte NONE = 2;
	}
}
