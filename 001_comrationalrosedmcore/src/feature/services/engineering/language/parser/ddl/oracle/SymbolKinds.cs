namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	abstract partial class Symbol
	{
		/// <summary> Columns of tables and views
		/// </summary>
		internal interface Column
		{
		}

		/// <summary> Members of a package: its stored procedures and data
		/// </summary>
		internal interface PackageMember
		{
		}

		/// <summary> Symbols another symbol can depend on: procedures, tablespaces and schema
		/// objects
		/// </summary>
		internal interface DependencyBase
		{
		}
	}
}
