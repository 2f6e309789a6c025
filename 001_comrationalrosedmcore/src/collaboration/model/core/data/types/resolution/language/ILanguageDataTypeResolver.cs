
/*
 * Declares a per-language data type resolver on top of IDataTypeResolver. It creates
 * INativeDataType instances from an identity string, with or without a size, and reads or replaces
 * the identity and size of an existing native type.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language 
{
	/// <summary>
	///  This interface is an specifier for an data type resolver for a 
	///  specific language.
	///  
	/// <seealso cref="IEnumerationDataTypeDefinitionManager"/>
	/// <seealso cref="IDataTypeResolver"/>
	/// <seealso cref="IDataModelDataTypes"/>
	/// <seealso cref="IColumn"/>
	/// </summary>
	 public interface ILanguageDataTypeResolver : IDataTypeResolver
	{

		void  setIdentity(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType, string identity);

		string getIdentity(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType);

		void  setSize(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType, int size);

		int getSize(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType);

		com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType createNativeDataType(string identity);

		/// <summary>
		/// Overload that sets the size when the type is created, rather than through a later
		/// setSize call.
		/// </summary>
		com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType createNativeDataType(string identity, int size);

		/// <summary>
		/// Reports whether the given native type carries a size, so a caller can check before
		/// relying on getSize.
		/// </summary>
		bool hasSize(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType);
	}
}
