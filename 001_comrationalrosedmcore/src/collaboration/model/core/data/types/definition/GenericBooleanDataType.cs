/*
 * A parameterless type that is always named "Boolean" and that resolve passes to the resolver's
 * boolean overload.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// True or false.
	/// </summary>
	public class GenericBooleanDataType : GenericDataType, IGenericBooleanDataType
	{
		internal GenericBooleanDataType():base("Boolean")
		{
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
