namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language
{
	using DataTypeResolverFactory_Fields = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.DataTypeResolverFactory_Fields;

	/// <summary>
	/// The data types of a class language (DataTypeResolverFactory_Fields): the primitive and
	/// library types its attributes are declared with. The generic (C template) language takes the
	/// plain names common to these languages.
	/// </summary>
	public class LanguageDataTypeResolver : TabularDataTypeResolver, ILanguageDataTypeResolver
	{
		private int language;

		public LanguageDataTypeResolver(int language)
		{
			this.language = language;
			switch (language)
			{
				case DataTypeResolverFactory_Fields.JAVA:
					add("int", INTEGER, 32);
					add("short", INTEGER, 16);
					add("byte", INTEGER, 8);
					add("long", INTEGER, 64);
					add("float", FLOAT, 32);
					add("double", FLOAT, 64);
					add("boolean", BOOLEAN, 0);
					add("String", VARCHAR, 0);
					add("char", CHAR, 1);
					add("java.math.BigDecimal", DECIMAL, 0);
					add("BigDecimal", DECIMAL, 0);
					addDateTime("java.util.Date", true, true);
					addDateTime("Date", true, true);
					addDateTime("java.sql.Date", true, false);
					addDateTime("java.sql.Time", false, true);
					addDateTime("java.sql.Timestamp", true, true);
					add("byte[]", VARBINARY, 0);
					add("java.lang.String", VARCHAR, 0);
					add("Integer", INTEGER, 32);
					add("Short", INTEGER, 16);
					add("Long", INTEGER, 64);
					add("Byte", INTEGER, 8);
					add("Float", FLOAT, 32);
					add("Double", FLOAT, 64);
					add("Boolean", BOOLEAN, 0);
					break;
				case DataTypeResolverFactory_Fields.VISUAL_BASIC:
					add("Byte", INTEGER, 8);
					add("Integer", INTEGER, 16);
					add("Long", INTEGER, 32);
					add("Single", FLOAT, 32);
					add("Double", FLOAT, 64);
					add("Currency", CURRENCY, 0);
					add("Boolean", BOOLEAN, 0);
					add("String", VARCHAR, 0);
					addDateTime("Date", true, true);
					break;
				case DataTypeResolverFactory_Fields.CPLUSPLUS:
					add("int", INTEGER, 32);
					add("short", INTEGER, 16);
					add("BYTE", INTEGER, 8);
					add("long", INTEGER, 32);
					add("__int64", INTEGER, 64);
					add("float", FLOAT, 32);
					add("double", FLOAT, 64);
					add("bool", BOOLEAN, 0);
					add("BOOL", BOOLEAN, 0);
					add("CString", VARCHAR, 0);
					add("char", CHAR, 1);
					add("COleCurrency", CURRENCY, 0);
					addDateTime("COleDateTime", true, true);
					addDateTime("CTime", true, true);
					add("GUID", UID, 0);
					break;
				default:
					add("int", INTEGER, 32);
					add("short", INTEGER, 16);
					add("long", INTEGER, 64);
					add("float", FLOAT, 32);
					add("double", FLOAT, 64);
					add("decimal", DECIMAL, 0);
					add("boolean", BOOLEAN, 0);
					add("string", VARCHAR, 0);
					add("String", VARCHAR, 0);
					add("char", CHAR, 1);
					addDateTime("date", true, true);
					addDateTime("Date", true, true);
					break;
			}
		}

		public virtual int Language
		{
			get
			{
				return language;
			}
		}

		protected internal override bool UpperCaseNames
		{
			get
			{
				return false;
			}
		}
	}
}
