namespace com.rational.rose.dm.core.feature.services.transformation
{
	using DataTypeResolverFactory_Fields = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.DataTypeResolverFactory_Fields;

	/// <summary> The language resolvers of DataTypeResolverFactory.createLanguageDataTypeResolver,
	/// named after the class languages; any other language uses the generic (C template) one.</summary>
	public class LanguageTypeResolverTypes
	{
		public const int JAVA = DataTypeResolverFactory_Fields.JAVA;
		public const int VISUAL_BASIC = DataTypeResolverFactory_Fields.VISUAL_BASIC;
		public const int VISUAL_CPP = DataTypeResolverFactory_Fields.CPLUSPLUS;
		public const int ORACLE8I = DataTypeResolverFactory_Fields.CTEMPLATE;
	}
}
