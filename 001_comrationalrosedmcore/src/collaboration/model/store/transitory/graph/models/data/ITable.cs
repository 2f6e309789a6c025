/*
 * Declares the contract for a table in the data model: a schema-owned entity that holds columns
 * and several kinds of constraints, with an optional link to a table space and settings for a LIKE
 * statement. Each kind of member follows the same add, contains, get and remove pattern, mostly
 * keyed by name. The enumerate methods report members through consumer callbacks. Some constraints
 * can also be found by the set of columns they cover. storeRemovedElements returns an ArrayList
 * array of the shape that resetRemovedElementState accepts.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System.Collections;

	public interface ITable : IEntity, ISchemaOwnedObject, IPackageRootableObject, IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, IOwningPackageCreator
	{
		bool SuggestedUniqueConstraintAvailable
		{
			get;
		}
		IPrimaryKeyConstraint PrimaryKeyConstraint
		{
			get;
		}
		IUniqueConstraint SuggestedUniqueConstraint
		{
			get;
		}
		/// <summary>
		/// The table-space link exists in three forms: AssociatedTableSpace holds the object,
		/// getTablespaceName and setTablespaceName work with a name string, and
		/// AssociatedWithTableSpace is a read-only flag. initialAssociatedTableSpace is a separate
		/// call.
		/// </summary>
		ITableSpace AssociatedTableSpace
		{
			get;
			set;
		}
		bool AssociatedWithTableSpace
		{
			get;
		}
		bool LoadComplete
		{
			get;
			set;
		}

		/// <summary>
		/// Audit, DataCapture and Encoding hold sbyte codes from ITable_AuditEnumeration,
		/// ITable_DataCaptureEnumeration and ITable_EncodingEnumeration, declared with ITableSpace.
		/// EMPTY is 0 in all three, which is also the default value of an sbyte.
		/// </summary>
		sbyte Audit
		{
			get;
			set;
		}
		sbyte DataCapture
		{
			get;
			set;
		}
		sbyte Encoding
		{
			get;
			set;
		}
		/// <summary>
		/// LikeTableName and the Like flags below sit beside setHasLikeStatement and
		/// HasLikeStatement, which form a method pair rather than a property.
		/// </summary>
		string LikeTableName
		{
			get;
			set;
		}
		bool LikeIncludeIdentity
		{
			set;
		}
		bool LikeIncludeIndentity
		{
			get;
		}
		bool LikeColumnAttr
		{
			get;
			set;
		}

		ICheckConstraint addCheckConstraintLike(ICheckConstraint checkConstraint);

		ICheckConstraint addCheckConstraint();

		ICheckConstraint addCheckConstraint(string checkConstraintName);

		ICheckConstraint addCheckConstraint(string columnName, IUniqueIdentity uniqueIdentity);

		IColumn addColumn();

		IColumn addColumn(string columnName);

		IColumn addColumn(string columnName, IUniqueIdentity uniqueIdentity);

		IColumn addColumnLike(IColumn referenceColumnInterface);

		/// <summary>
		/// Both addColumnsLike and addColumnsLikeX take and return arrays. The X variants have the
		/// same signatures as the plain ones, so the method name, not the argument types, picks the
		/// behaviour.
		/// </summary>
		IColumn[] addColumnsLike(IColumn[] referenceColumnInterfaces);

		IColumn addColumnLikeX(IColumn referenceColumn);

		IColumn[] addColumnsLikeX(IColumn[] referenceColumns);

		/// <summary>
		/// Foreign keys take the referenced IUniqueConstraint plus the owning column or columns.
		/// The fullest overload adds a name and an IUniqueIdentity.
		/// </summary>
		IForeignKeyConstraint addForeignKeyConstraint(IUniqueConstraint uniqueConstraint, IColumn owningColumn);

		IForeignKeyConstraint addForeignKeyConstraint(IUniqueConstraint uniqueConstraint, IColumn[] owningColumns);

		IForeignKeyConstraint addForeignKeyConstraint(string foreignKeyConstraintName, IUniqueConstraint uniqueConstraint, IColumn owningColumn);

		IForeignKeyConstraint addForeignKeyConstraint(string foreignKeyConstraintName, IUniqueConstraint uniqueConstraint, IColumn[] owningColumns);

		IForeignKeyConstraint addForeignKeyConstraint(string foreignKeyConstraintName, IUniqueIdentity uniqueIdentity, IUniqueConstraint uniqueConstraint, IColumn[] owningColumns);

		IImplicitRelationship addImplicitRelationshipTo(ITable relatedTable);

		IImplicitRelationship addImplicitRelationshipTo(IUniqueIdentity uniqueIdentity, ITable owningReferenceConstraintTable);

		IImplicitRelationship addImplicitRelationshipTo(string relationshipName, ITable relatedTable);

		IImplicitRelationship addImplicitRelationshipTo(string relationshipName, IUniqueIdentity uniqueIdentity, ITable relatedTable);

		/// <summary>
		/// Index, primary key and unique key additions share one overload ladder: a column, a
		/// column array, a name with either, and a name with an IUniqueIdentity and columns.
		/// </summary>
		IIndexConstraint addIndexConstraint(IColumn owningColumn);

		IIndexConstraint addIndexConstraint(IColumn[] owningColumns);

		IIndexConstraint addIndexConstraint(string indexConstraintName, IColumn owningColumn);

		IIndexConstraint addIndexConstraint(string indexConstraintName, IColumn[] owningColumns);

		IIndexConstraint addIndexConstraint(string indexConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumns);

		/// <summary>
		/// Only a parameterless containsPrimaryKeyConstraint and removePrimaryKeyConstraint exist,
		/// and PrimaryKeyConstraint is a single get-only property, so a primary key is never looked
		/// up by name.
		/// </summary>
		IPrimaryKeyConstraint addPrimaryKeyConstraint(IColumn owningColumn);

		IPrimaryKeyConstraint addPrimaryKeyConstraint(IColumn[] owningColumns);

		IPrimaryKeyConstraint addPrimaryKeyConstraint(string primaryKeyConstraintName, IColumn owningColumn);

		IPrimaryKeyConstraint addPrimaryKeyConstraint(string primaryKeyConstraintName, IColumn[] owningColumns);

		IPrimaryKeyConstraint addPrimaryKeyConstraint(string primaryKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumns);

		IUniqueConstraint addSuggestedUniqueConstraint();

		IIndexConstraint addSuggestedIndexConstraint();

		IUniqueKeyConstraint addUniqueKeyConstraint(IColumn owningColumn);

		IUniqueKeyConstraint addUniqueKeyConstraint(IColumn[] owningColumns);

		IUniqueKeyConstraint addUniqueKeyConstraint(string uniqueKeyConstraintName, IColumn owningColumn);

		IUniqueKeyConstraint addUniqueKeyConstraint(string uniqueKeyConstraintName, IColumn[] owningColumns);

		IUniqueKeyConstraint addUniqueKeyConstraint(string uniqueKeyConstraintName, IUniqueIdentity uniqueIdentity, IColumn[] owningColumns);

		bool containsCheckConstraint(string checkConstraint);

		bool containsForeignKeyConstraint(string foreignKeyConstraint);

		bool containsIndexConstraint(string indexConstraintName);

		/// <summary>
		/// containsNonIndexConstraint and its WithAllStates variant share a signature. The argument
		/// cannot tell them apart, so the caller chooses by method name.
		/// </summary>
		bool containsNonIndexConstraint(string nonIndexConstraintName);

		bool containsNonIndexConstraintWithAllStates(string nonIndexConstraintName);

		bool containsPrimaryKeyConstraint();

		/// <summary>
		/// containsUniqueConstraint has three forms: by covering columns, by name, and with no
		/// argument. getUniqueConstraint likewise accepts a column array or a name.
		/// </summary>
		bool containsUniqueConstraint(IColumn[] owningColumns);

		bool containsUniqueConstraint(string uniqueConstraintName);

		bool containsUniqueConstraint();

		bool containsUniqueKeyConstraint(string uniqueKeyConstraintName);

		string createImplicitRelationshipName();

		string createIndexConstraintName();

		/// <summary>
		/// Each enumerate method takes the consumer interface for its element kind.
		/// enumerateRelationships and enumerateAllOwnedUniqueConstraintRelationships both take
		/// IRelationshipConsumer, so one consumer class can serve both.
		/// </summary>
		void enumerateIndexConstraints(IIndexConstraintConsumer indexConstraintConsumer);

		void enumerateKeyConstraints(IKeyConstraintConsumer keyConstraintConsumer);

		void enumerateReferenceConstraints(IReferenceConstraintConsumer referenceConstraintConsumer);

		void enumerateRelationships(IRelationshipConsumer relationshipConsumer);

		void enumerateAllOwnedUniqueConstraintRelationships(IRelationshipConsumer relationshipConsumer);

		void enumerateUniqueConstraints(IUniqueConstraintConsumer uniqueConstraintConsumer);

		void enumerateValueConstraints(IValueConstraintConsumer valueConstraintConsumer);

		ICheckConstraint getCheckConstraint(string checkConstraintName);

		IForeignKeyConstraint getForeignKeyConstraint(string foreignKeyConstraintName);

		IImplicitRelationship getImplicitRelationship(string implicitRelationshipName);

		IIndexConstraint getIndexConstraint(string indexConstraintName);

		IIndexConstraint getIndexConstraint(IColumn[] owningColumnInterfaces);

		IReferenceConstraint getReferenceConstraint(string referenceConstraintName);

		string getTablespaceName();

		IUniqueConstraint getUniqueConstraint(IColumn[] owningColumns);

		IUniqueConstraint getUniqueConstraint(string uniqueConstraintName);

		IUniqueKeyConstraint getUniqueKeyConstraint(string uniqueKeyConstraintName);

		IValueConstraint getValueConstraint(string valueConstraintName);

		void removeAllImplicitRelationships();

		ICheckConstraint removeCheckConstraint(string checkConstraintName);

		IForeignKeyConstraint removeForeignKeyConstraint(string foreignKeyConstraintName);

		IImplicitRelationship removeImplicitRelationship(string implicitRelationshipName);

		IIndexConstraint removeIndexConstraint(string indexConstraintName);

		IPrimaryKeyConstraint removePrimaryKeyConstraint();

		IReferenceConstraint removeReferenceConstraint(string referenceConstraintName);

		IUniqueConstraint removeUniqueConstraint(string uniqueConstraintName);

		IUniqueKeyConstraint removeUniqueKeyConstraint(IColumn owningColumn);

		IUniqueKeyConstraint removeUniqueKeyConstraint(IColumn[] owningColumns);

		IUniqueKeyConstraint removeUniqueKeyConstraint(string uniqueKeyConstraintName);

		IValueConstraint removeValueConstraint(string valueConstraintName);

		string rename();

		void setTablespaceName(string tablespaceName);

		void initialAssociatedTableSpace();

		void setHasLikeStatement(bool likeStatement);

		bool HasLikeStatement();

		/// <summary>
		/// Returns an array of ArrayList. resetRemovedElementState takes the same ArrayList[]
		/// shape, so a stored result can be handed straight back.
		/// </summary>
		ArrayList[] storeRemovedElements();

		void resetRemovedElementState(ArrayList[] removedElements);
	}

}
