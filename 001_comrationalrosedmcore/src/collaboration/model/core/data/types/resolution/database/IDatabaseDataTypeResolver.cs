/*
 * A resolver whose native types carry a string identity plus a size, a precision and a scale, each
 * of which can be read and set, with a has-check for each of the three. A native type can be
 * created from an identity alone, from an identity and a size, or from an identity with a
 * precision and a scale.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database
{
	public interface IDatabaseDataTypeResolver : IDataTypeResolver
	{
		// Methods
		void setIdentity(definition.INativeDataType nativeDataType, string identity);
		string getIdentity(definition.INativeDataType nativeDataType);
		void setSize(definition.INativeDataType nativeDataType, int size);
		int getSize(definition.INativeDataType nativeDataType);
		void setScale(definition.INativeDataType nativeDataType, int scale);
		int getScale(definition.INativeDataType nativeDataType);
		void setPrecision(definition.INativeDataType nativeDataType, int precision);
		int getPrecision(definition.INativeDataType nativeDataType);
		definition.INativeDataType createNativeDataType(string identity);
		definition.INativeDataType createNativeDataType(string identity, int size);
		/// <summary>
		/// Precision comes before scale here, the reverse of the connectivity resolver's order.
		/// Both are int, so swapping them still compiles.
		/// </summary>
		definition.INativeDataType createNativeDataType(string identity, int precision, int scale);
		bool hasSize(definition.INativeDataType nativeDataType);
		bool hasPrecision(definition.INativeDataType nativeDataType);
		bool hasScale(definition.INativeDataType nativeDataType);
	}
}
