/*
 * Each constant copies a DataTypeResolverFactory_Fields code. The values equal those in
 * LanguageTypeResolverTypes, so a variant compares equal to the matching resolver type as a plain
 * int.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using DataTypeResolverFactory_Fields = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.DataTypeResolverFactory_Fields;

	/// <summary> The language resolvers of DataTypeResolverFactory.createLanguageDataTypeResolver by
	/// language variant.</summary>
	public struct LanguageVariant_Fields
	{
		public const int JAVA = DataTypeResolverFactory_Fields.JAVA;
		public const int VB = DataTypeResolverFactory_Fields.VISUAL_BASIC;
		public const int VC = DataTypeResolverFactory_Fields.CPLUSPLUS;
		public const int UNKNOWN = DataTypeResolverFactory_Fields.CTEMPLATE;
	}
}
