namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database
{
	using DatabaseCategory = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.DataTypeResolverFactory.DatabaseCategory;

	/// <summary>
	/// The data types of one database category (DataTypeResolverFactory.DatabaseCategory): the
	/// types the DBMS offers, with the sizes of its integers and floating point numbers and the
	/// maximum lengths of its strings and binaries.
	/// </summary>
	public class DatabaseDataTypeResolver : TabularDataTypeResolver, IDatabaseDataTypeResolver
	{
		private int category;

		public DatabaseDataTypeResolver(int category)
		{
			this.category = category;
			switch (category)
			{
				case DatabaseCategory.SQLSERVER6:
				case DatabaseCategory.SQLSERVER7:
				case DatabaseCategory.SQLSERVER:
				case DatabaseCategory.SYBASE:
					addSqlServerTypes();
					break;
				case DatabaseCategory.ORACLE:
					addOracleTypes();
					break;
				case DatabaseCategory.DB2:
				case DatabaseCategory.DB2MVS5:
				case DatabaseCategory.DB2MVS:
					addDb2Types();
					break;
				default:
					addAnsiTypes();
					break;
			}
		}

		public virtual int Category
		{
			get
			{
				return category;
			}
		}

		protected internal override bool UpperCaseNames
		{
			get
			{
				return true;
			}
		}

		private void addSqlServerTypes()
		{
			bool wide = category != DatabaseCategory.SQLSERVER6;
			int stringMax = (category == DatabaseCategory.SQLSERVER6 || category == DatabaseCategory.SYBASE) ? 255 : 8000;
			add("TINYINT", INTEGER, 8);
			add("SMALLINT", INTEGER, 16);
			add("INT", INTEGER, 32);
			if (category == DatabaseCategory.SQLSERVER)
				add("BIGINT", INTEGER, 64);
			add("DECIMAL", DECIMAL, 0);
			add("NUMERIC", DECIMAL, 0);
			add("REAL", FLOAT, 32);
			add("FLOAT", FLOAT, 64);
			add("CHAR", CHAR, stringMax);
			add("VARCHAR", VARCHAR, stringMax);
			add("TEXT", LONGTEXT, 0);
			if (wide || category == DatabaseCategory.SYBASE)
			{
				addUnicode("NCHAR", CHAR, stringMax / 2);
				addUnicode("NVARCHAR", VARCHAR, stringMax / 2);
			}
			if (wide)
				addUnicode("NTEXT", LONGTEXT, 0);
			add("BIT", BOOLEAN, 0);
			addDateTime("DATETIME", true, true);
			addDateTime("SMALLDATETIME", true, true);
			add("MONEY", CURRENCY, 0);
			add("SMALLMONEY", CURRENCY, 0);
			if (wide)
				add("UNIQUEIDENTIFIER", UID, 0);
			add("BINARY", BINARY, stringMax);
			add("VARBINARY", VARBINARY, stringMax);
			add("IMAGE", LONGBINARY, 0);
			add("TIMESTAMP", BINARY, 8);
		}

		private void addOracleTypes()
		{
			add("NUMBER", DECIMAL, 0);
			add("DECIMAL", DECIMAL, 0);
			add("INTEGER", DECIMAL, 0);
			add("FLOAT", FLOAT, 64);
			add("CHAR", CHAR, 2000);
			add("VARCHAR2", VARCHAR, 4000);
			add("VARCHAR", VARCHAR, 4000);
			addUnicode("NCHAR", CHAR, 1000);
			addUnicode("NVARCHAR2", VARCHAR, 2000);
			add("CLOB", LONGTEXT, 0);
			addUnicode("NCLOB", LONGTEXT, 0);
			add("LONG", LONGTEXT, 0);
			addDateTime("DATE", true, true);
			add("RAW", VARBINARY, 2000);
			add("BLOB", LONGBINARY, 0);
			add("LONG RAW", LONGBINARY, 0);
		}

		private void addDb2Types()
		{
			add("SMALLINT", INTEGER, 16);
			add("INTEGER", INTEGER, 32);
			if (category == DatabaseCategory.DB2)
				add("BIGINT", INTEGER, 64);
			add("DECIMAL", DECIMAL, 0);
			add("NUMERIC", DECIMAL, 0);
			add("REAL", FLOAT, 32);
			add("DOUBLE", FLOAT, 64);
			add("FLOAT", FLOAT, 64);
			add("CHAR", CHAR, 254);
			add("VARCHAR", VARCHAR, category == DatabaseCategory.DB2 ? 32672 : 32704);
			add("LONG VARCHAR", LONGTEXT, 0);
			addUnicode("GRAPHIC", CHAR, 127);
			addUnicode("VARGRAPHIC", VARCHAR, 16336);
			if (category != DatabaseCategory.DB2MVS5)
				add("CLOB", LONGTEXT, 0);
			addDateTime("DATE", true, false);
			addDateTime("TIME", false, true);
			addDateTime("TIMESTAMP", true, true);
			if (category != DatabaseCategory.DB2MVS5)
				add("BLOB", LONGBINARY, 0);
		}

		private void addAnsiTypes()
		{
			add("SMALLINT", INTEGER, 16);
			add("INTEGER", INTEGER, 32);
			add("DECIMAL", DECIMAL, 0);
			add("NUMERIC", DECIMAL, 0);
			add("REAL", FLOAT, 32);
			add("DOUBLE PRECISION", FLOAT, 64);
			add("FLOAT", FLOAT, 64);
			add("CHAR", CHAR, 0);
			add("VARCHAR", VARCHAR, 0);
			addUnicode("NATIONAL CHAR", CHAR, 0);
			addUnicode("NATIONAL CHAR VARYING", VARCHAR, 0);
			addDateTime("DATE", true, false);
			addDateTime("TIME", false, true);
			addDateTime("TIMESTAMP", true, true);
			add("BIT", BINARY, 0);
			add("BIT VARYING", VARBINARY, 0);
		}
	}
}
