/*
 * Declares the table editing contract, which extends the entity contract with a tablespace name,
 * synonyms and read-only iterators over columns, check and key constraints, indexes and
 * relationships. Each add method returns the new child interaction. The matching remove method
 * takes that same interaction back and returns a bool to report the result.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ITableInteraction.
	/// </summary>
	public interface ITableInteraction : IEntityInteraction, IElementInteraction, IInteraction
	{
		string TableSpace
		{
			get;
			set;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISynonymIterator Synonyms
		{
			get;
			set;
		}
		// Reverse engineer only.
		string MappedFrom
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator Columns
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator CheckConstraints
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IKeyConstraintIterator KeyConstraints
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IIndexIterator Indexes
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRelationshipIterator Relationships
		{
			get;
		}
		/// <summary>
		/// These capability queries for key constraint types and for check and key constraint
		/// support sit beside the matching add methods.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IKeyConstraintTypeIterator queryAvailableKeyConstraintTypes();
		bool querySupportsCheckConstraints();
		bool querySupportsKeyConstraints();
		IColumnInteraction addColumn();
		// By Column Interaction.
		bool removeColumn(IColumnInteraction column);
		ICheckConstraintInteraction addCheckConstraint();
		bool removeCheckConstraint(ICheckConstraintInteraction checkConstraint);
		IKeyConstraintInteraction addKeyConstraint();
		bool removeKeyConstraint(IKeyConstraintInteraction keyConstraint);
		IIndexInteraction addIndex();
		bool removeIndex(IIndexInteraction index);
		/// <summary>
		/// Lists the tablespaces on offer for this table, while TableSpace itself is held as a
		/// plain string name.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITablespaceIterator queryAvailableTablespaces();
		bool queryHasROWIDColumn();
	}
}
