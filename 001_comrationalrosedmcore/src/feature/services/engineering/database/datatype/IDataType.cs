namespace com.rational.rose.dm.core.feature.services.engineering.database.datatype
{
	/// <summary>
	/// Marker for the classes that use the data type codes; the codes are in IDataType_Fields.
	/// </summary>
	public interface IDataType
	{
	}
}
