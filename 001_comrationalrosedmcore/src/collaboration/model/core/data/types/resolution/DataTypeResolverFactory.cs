namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	using DatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.DatabaseDataTypeResolver;
	using IDatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
	using LanguageDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language.LanguageDataTypeResolver;
	using ILanguageDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language.ILanguageDataTypeResolver;

	/// <summary>
	/// Creates the data type resolvers of the databases (by DatabaseCategory) and of the class
	/// languages (by DataTypeResolverFactory_Fields). Each call gives a new resolver.
	/// </summary>
	public class DataTypeResolverFactory
	{
		/// <summary>
		/// The database categories: several versions of a DBMS share one category.
		/// </summary>
		public class DatabaseCategory
		{
			public const int SQLSERVER6 = 0;
			public const int DEFAULT = 1;
			public const int SQLSERVER7 = 2;
			public const int SQLSERVER = 3;
			public const int ORACLE = 4;
			public const int DB2 = 5;
			public const int DB2MVS5 = 6;
			public const int SYBASE = 9;
			public const int DB2MVS = 10;
		}

		public DataTypeResolverFactory()
		{
		}

		public static IDatabaseDataTypeResolver createDatabaseDataTypeResolver(int databaseCategory)
		{
			return new DatabaseDataTypeResolver(databaseCategory);
		}

		public static ILanguageDataTypeResolver createLanguageDataTypeResolver(int language)
		{
			return new LanguageDataTypeResolver(language);
		}
	}
}
