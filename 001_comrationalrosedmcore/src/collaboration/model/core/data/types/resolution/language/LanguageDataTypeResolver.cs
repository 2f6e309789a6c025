namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language
{
	/// <summary>
	/// The data types of one programming language, named as the language writes them.
	/// </summary>
	public class LanguageDataTypeResolver : AbstractDataTypeResolver, ILanguageDataTypeResolver
	{
		public LanguageDataTypeResolver(NativeDataTypeDefinition[] definitions):base(definitions)
		{
		}
	}
}
