/*
 * Contract for a domain. It extends IColumnInteraction and redeclares many of its members with
 * identical signatures. In C# these redeclarations hide the inherited ones, so a call made through
 * an IDomainInteraction reference binds to this interface's member, while an implicit
 * implementation can satisfy both with one public member. Beyond the column members it adds
 * GenerateOnServer, the owning DomainPackage, ColumnsUsingDomain to iterate over dependent
 * columns, and addCheckConstraint and removeCheckConstraint for managing its own check
 * constraints.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a Domain instance for state information
	/// or, furthermore, modifying the state of a Domain instance.
	/// </summary>
	public interface IDomainInteraction : IColumnInteraction, IEntityColumnInteraction, ITypeInformationInteraction, IElementInteraction, IInteraction
	{
		/// <summary>
		/// Also declared on IElementInteraction; the same hiding rule applies to this property and
		/// to the name and length methods.
		/// </summary>
		string Comment { get; set; }
		ICheckConstraintIterator CheckConstraints { get; }
		int ColumnType { get; set; }
		string ComputedExpression { set; }
		bool Derived { get; set; }
		bool ForeignKey { get; }
		bool Identity { get; set; }
		string MappedFrom { get; }
		int Order { get; set; }
		bool PrimaryKey { get; set; }
		ITableInteraction Table { get; }
		IDomainInteraction DependingOnDomain { get; set; }
		IDataTypeInteraction DataTypeInteraction { get; }
		string DataType { get; set; }
		int DefaultValueType { get; set; }
		string DefaultValue { get; set; }
		bool ForBitData { get; set; }
		int Length { get; set; }
		bool Nullable { get; set; }
		bool UniqueKey { get; set; }
		int Precision { get; set; }
		int Scale { get; set; }
		bool GenerateOnServer { get; set; }
		IColumnIterator ColumnsUsingDomain { get; }
		IDomainPackageInteraction DomainPackage { get; }
		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		int edit();
		bool queryIsNullableEnabled();
		bool queryIsCandidateKey();
		bool queryIsTypeChangeable();
		bool querySupportsComputedExpression();
		bool swap(IColumnInteraction swapWith);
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
		bool queryIsConstrainable();
		IDataTypeIterator queryAvailableDataTypes();
		/// <summary>
		/// Returns the interaction for the newly added constraint; removal reports its outcome as a
		/// bool.
		/// </summary>
		ICheckConstraintInteraction addCheckConstraint();
		bool removeCheckConstraint(ICheckConstraintInteraction checkConstraint);
	}
}
