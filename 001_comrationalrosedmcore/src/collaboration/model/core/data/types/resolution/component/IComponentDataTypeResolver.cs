/*
 * A resolver whose native types carry a string identity. The identity can be read, set, or used to
 * create a new native type.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.component
{
	public interface IComponentDataTypeResolver : IDataTypeResolver
	{
		// Methods
		void setIdentity(definition.INativeDataType nativeDataType, string identity);
		string getIdentity(definition.INativeDataType nativeDataType);
		definition.INativeDataType createNativeDataType(string identity);
	}
}
