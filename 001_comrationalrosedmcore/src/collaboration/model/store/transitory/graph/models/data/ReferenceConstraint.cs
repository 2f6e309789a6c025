/*
 * Models a key constraint that references a unique constraint through an explicit relationship. It
 * creates that relationship at construction and links it with a graph edge. Names are checked
 * across the schema, while renames and removal go through the owning table. Key-column changes can
 * spill over to the column itself or to the table's primary key.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{

	using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;

	internal abstract class ReferenceConstraint:KeyConstraint, IReferenceConstraint
	{

		private ExplicitRelationship relationship;

		internal ReferenceConstraint(string referenceConstraintName, IUniqueIdentity uniqueIdentity, UniqueConstraint uniqueConstraint, Column[] owningColumns):base(referenceConstraintName, uniqueIdentity, owningColumns)
		{
			relationship = createRelationship(uniqueConstraint);
			addGraphEdgeFrom(relationship);
		}

		/// <summary>
		/// A name is refused when any non-index constraint in the owning schema already uses it.
		/// </summary>
		override public bool canChangeNameTo(string newName)
		{
			return !owningTable.owningSchema.containsNonIndexConstraint(newName);
		}
		override public void  nameChange(string originalName, string newName)
		{
			owningTable.referenceConstraintNameChange(originalName, newName);
		}
		override public void  removeFromTable()
		{
			OwningTable.removeReferenceConstraint(getName());
		}

		abstract internal bool allOwningColumnsPartOfPrimaryKey();
		abstract internal bool anyOwningColumnsNullable();
		abstract internal bool allOwningColumnsAlsoUniqueConstraint();
		override public bool isPrimaryKeyConstraint()
		{
			return false;
		}
		override public bool isUniqueKeyConstraint()
		{
			return false;
		}
		override public bool isIndexConstraint()
		{
			return false;
		}
		public IRelationship getRelationship()
		{
			return relationship;
		}
		/// <summary>
		/// After the base removal, a column that is no longer part of any foreign key is also
		/// removed from its entity.
		/// </summary>
		override internal void  removeFromKey(Column column)
		{
			base.removeFromKey(column);
			if (column.NotPartOfForeignKey)
				column.removeFromEntity();
		}
		/// <summary>
		/// In an identifying relationship, the same two columns are first swapped in the owning
		/// table's primary key, and then in this key.
		/// </summary>
		override internal void  swapOrdinalPositionOfColumnObjectsInKey(Column column, Column otherColumn)
		{
			if (getRelationship().IdentifyingRelationship)
				OwningTable.PrimaryKeyConstraint.swapOrdinalPositionOfColumnsInKey(column, otherColumn);
			base.swapOrdinalPositionOfColumnObjectsInKey(column, otherColumn);
		}
		private ExplicitRelationship createRelationship(UniqueConstraint uniqueConstraint)
		{
			return new ExplicitRelationship(uniqueConstraint, this);
		}
	}
}
