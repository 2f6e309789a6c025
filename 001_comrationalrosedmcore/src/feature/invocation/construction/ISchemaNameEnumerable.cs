namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for ISchemaNameEnumerable.
	/// </summary>
	public interface ISchemaNameEnumerable
	{
		/// <summary>
		/// Pushes each schema name into the given consumer.
		/// </summary>
		void enumerate(ISchemaNameConsumer schemaNameConsumer);
	}
}
