/*
 * Holds four consecutive integer language codes, 0 through 3, as compile-time constants that
 * callers pass as plain ints.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	/// <summary>
	/// The languages DataTypeResolverFactory.createLanguageDataTypeResolver knows.
	/// </summary>
	public struct DataTypeResolverFactory_Fields
	{
		public const int JAVA = 0;
		public const int VISUAL_BASIC = 1;
		public const int CPLUSPLUS = 2;
		public const int CTEMPLATE = 3;
	}
}
