/*
 * Source-type strings that cover both column origins, such as surrogate and migrated foreign keys,
 * and object-model element kinds, such as classes, associations and generalizations.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct SourceType_Fields
	{
		/// <summary>
		/// The first five members are const, so they are compile-time constants that can serve as
		/// switch case labels and are copied into calling assemblies at build time; the remaining
		/// members are static readonly and are read at run time.
		/// </summary>
		public const string Unknown = "Unknown";
		public const string SurrogateKey = "Surrogate Key";
		public const string Column = "Column";
		public const string ViewColumn = "View Column";
		public const string MigratedForeignKey = "Migrated Foreign Key";
		public static readonly string omPackage = "omPackage";
		public static readonly string association = "Association";
		public static readonly string compositeAggregate = "Composite Aggregate";
		public static readonly string sourceRole = "Source Role";
		public static readonly string generalization = "Generalization";
		public static readonly string omClass = "Class";
		public static readonly string associationClass = "Assocation Class";
		public static readonly string qualifiedClass = "Qualified Association";
		public static readonly string NtoNAssiciation = "n:n Association";
		public static readonly string ONEtoNAssociation = "1:n Association";
		public static readonly string supertype = "Supertype";
		public static readonly string subtype = "Subtype";
		/// <summary>
		/// Field names and values differ here: roleup holds Roll up and roledown holds Roll down.
		/// </summary>
		public static readonly string roleup = "Roll up";
		public static readonly string roledown = "Roll down";
		public static readonly string viewDependency = "viewDependency";
		public static readonly string tableSpaceDependency = "tableSpaceDependency";
		public static readonly string componentDependency = "componentDependency";
	}
}
