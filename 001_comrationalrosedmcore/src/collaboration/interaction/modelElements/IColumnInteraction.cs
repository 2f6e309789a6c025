/*
 * Contract for reading and editing one table column: its data type, length, precision, scale,
 * nullability, key membership, default value, depending domain and check constraints. Most
 * settable properties have a matching queryIs...Changeable method that tells the caller whether
 * the value may be changed. queryAvailableDataTypes and queryAvailableDependingOnDomains return
 * iterators over the choices for DataType and DependingOnDomain.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a Column instance for state information or,
	/// furthermore, modifying the state of a Column instance
	/// </summary>
	public interface IColumnInteraction : IEntityColumnInteraction, ITypeInformationInteraction, IElementInteraction, IInteraction
	{
		ICheckConstraintIterator CheckConstraints { get; }
		int ColumnType { get; set; }
		/// <summary>
		/// Write-only, since only a setter is declared, so the expression can't be read back
		/// through this interface.
		/// </summary>
		string ComputedExpression { set; }
		IDataTypeInteraction DataTypeInteraction { get; }
		string DataType { get; set; }
		string DefaultValue { get; set; }
		int DefaultValueType { get; set; }
		bool Derived { get; set; }
		bool ForBitData { get; set; }
		bool ForeignKey { get; }
		bool Identity { get; set; }
		int Length { get; set; }
		string MappedFrom { get; }
		bool Nullable { get; set; }
		int Order { get; set; }
		int Precision { get; set; }
		bool PrimaryKey { get; set; }
		int Scale { get; set; }
		ITableInteraction Table { get; }
		bool UniqueKey { get; set; }
		bool ExplicitNullable { get; set; }
		IDomainInteraction DependingOnDomain { get; set;}

		int edit();
		IDataTypeIterator queryAvailableDataTypes();
		bool queryIsNullableEnabled();
		bool queryIsCandidateKey();
		bool queryIsConstrainable();
		bool queryIsTypeChangeable();
		bool querySupportsComputedExpression();
		/// <summary>
		/// Takes another column of the same interface and reports the outcome as a bool.
		/// </summary>
		bool swap(IColumnInteraction swapWith);
		bool queryIsExplicitNullVisible();
		bool queryIsDataTypeChangeble();
		bool queryIsPrecisionChangeable();
		bool queryIsScaleChangeable();
		bool queryIsLengthChangeable();
		bool queryIsUniqueConstraintChangeable();
		bool queryIsForBitDataChangeable();
		bool queryIsPrimaryKeyChangeable();
		bool queryIsNullableChangeable();
		bool queryIsIdentityChangeable();
		bool queryIsDefaultValueChangeable();
		bool queryIsDomainChangeable();
		IDomainIterator queryAvailableDependingOnDomains();
		bool queryShouldPrimaryKeyEnable();
	}
}
