using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using DdlParser = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle.DdlParser;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	/// <summary>
	/// Makes the DDL parser; the tree holds one, the Oracle parser, which serves every target.
	/// </summary>
	public class DdlParserFactory
	{
		/// <summary>
		/// A parser for a DDL script of the given target database type.
		/// </summary>
		public static IDdlParser createDdlParser(int databaseType)
		{
			return new DdlParser();
		}

		/// <summary>
		/// A parser for the statements stored with the given database.
		/// </summary>
		public static IDdlParser createDdlParser(IDatabase database)
		{
			return new DdlParser(database);
		}
	}
}
