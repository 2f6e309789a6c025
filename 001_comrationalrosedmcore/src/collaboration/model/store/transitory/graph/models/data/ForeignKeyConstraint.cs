/*
 * A reference constraint marked as a foreign key. It answers its key-column checks by asking the
 * owning column list and the owning table. In dependent-first visits its relationship is visited
 * before the constraint itself, while a guardian-first self-only visit sees just the constraint.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{

	using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
	using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
	using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;

	internal class ForeignKeyConstraint:ReferenceConstraint, IForeignKeyConstraint
	{

		internal const string NAME = "Foreign Key Constraint";

		/// <summary>
		/// All set-up, including creating the relationship to the unique constraint, happens in the
		/// base constructors.
		/// </summary>
		internal ForeignKeyConstraint(string foreignKeyConstraintName, IUniqueIdentity uniqueIdentity, UniqueConstraint uniqueConstraint, Column[] owningColumns):base(foreignKeyConstraintName, uniqueIdentity, uniqueConstraint, owningColumns)
		{
		}

		override public bool isForeignKeyConstraint()
		{
			return true;
		}
		override internal bool allOwningColumnsPartOfPrimaryKey()
		{
			return owningColumns.PartOfPrimaryKey;
		}
		override internal bool anyOwningColumnsNullable()
		{
			return owningColumns.anyAreNullable();
		}
		/// <summary>
		/// Asks the owning table whether it holds a unique constraint over this constraint's
		/// columns.
		/// </summary>
		override internal bool allOwningColumnsAlsoUniqueConstraint()
		{
			return OwningTable.containsUniqueConstraint(owningColumns.elements());
		}
		override public void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit((IReferenceConstraint) this);
		}
		/// <summary>
		/// Nothing is visited unless acceptVisitor allows it. The relationship is visited first,
		/// and then this constraint.
		/// </summary>
		override public void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				getRelationship().accept(dataModelVisitor);
				dataModelVisitor.visit((IReferenceConstraint) this);
			}
		}
	}
}
