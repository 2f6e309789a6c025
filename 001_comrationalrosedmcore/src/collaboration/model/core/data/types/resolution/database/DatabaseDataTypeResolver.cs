namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database
{
	/// <summary>
	/// The data types of one target database; the native types are named as in that database's
	/// DDL, with a size, or a precision and scale.
	/// </summary>
	public class DatabaseDataTypeResolver : AbstractDataTypeResolver, IDatabaseDataTypeResolver
	{
		public DatabaseDataTypeResolver(NativeDataTypeDefinition[] definitions):base(definitions)
		{
		}
	}
}
