namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for ISchemaNameConsumer.
	/// </summary>
	public interface ISchemaNameConsumer
	{
		/// <summary>
		/// Called once for each schema name an enumerable yields.
		/// </summary>
		void consumeSchemaName(ISchemaName schemaName);
	}
}
