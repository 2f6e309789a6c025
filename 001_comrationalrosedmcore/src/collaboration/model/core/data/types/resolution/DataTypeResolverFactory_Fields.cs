namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	/// <summary>
	/// The languages of DataTypeResolverFactory.createLanguageDataTypeResolver.
	/// </summary>
	public struct DataTypeResolverFactory_Fields
	{
		public const int JAVA = 0;
		public const int VISUAL_BASIC = 1;
		public const int CPLUSPLUS = 2;
		/// <summary>The generic language, for classes of any other language.</summary>
		public const int CTEMPLATE = 3;
	}
}
