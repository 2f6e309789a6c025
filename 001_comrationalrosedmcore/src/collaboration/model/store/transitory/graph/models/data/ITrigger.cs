/*
 * Declares the contract for a database trigger: its action body, an optional WHEN clause, the
 * names used to refer to old and new rows and tables, and the insert, update and delete events it
 * responds to. For update events it keeps a key list of columns, which can be set whole or edited
 * one column at a time. Two query methods report the length limits for the action body and the
 * reference part.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ITrigger : IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		string ActionBody
		{
			get;
			set;
		}
		string ReferenceOldRow
		{
			get;
			set;
		}
		string ReferenceOldTable
		{
			get;
			set;
		}
		string ReferenceNewRow
		{
			get;
			set;
		}
		string ReferenceNewTable
		{
			get;
			set;
		}
		string ReferencePart
		{
			get;
			set;
		}
		/// <summary>
		/// UpdateKeylist is write-only, with no getter. UpdateKeylistCount gives only its size.
		/// </summary>
		int UpdateKeylistCount
		{
			get;
		}
		sbyte TriggerType
		{
			get;
			set;
		}
		string WhenClause
		{
			get;
			set;
		}
		/// <summary>
		/// Event flags can be set through the bool properties or through the setAs...Event and
		/// setAsNon...Event methods. Both routes exist for delete, insert and update.
		/// </summary>
		bool DeleteEvent
		{
			get;
			set;
		}
		bool InsertEvent
		{
			get;
			set;
		}
		bool Row
		{
			get;
		}
		bool UpdateEvent
		{
			get;
			set;
		}
		IColumn[] UpdateKeylist
		{
			set;
		}
		bool IsRow
		{
			set;
		}

		void addColumnsToUpdateKeylist(IColumn[] owningColumns);
		void addToUpdateKeylist(IColumn column);

		void clearUpdateKeyList();
		ColumnList createColumnList();

		void enumerateKey(IColumnConsumer columnConsumer);

		IColumn[] getColumns();

		IEntity getOwningEntity();

		void setAsDeleteEvent();
		bool isUpdateColumn(IColumn column);

		int queryMaximumActionBodyLength();

		int queryMaximumReferencePartLength();
		void removeFromEntity();
		void removeFromUpdateKeylist(IColumn column);
		string rename();
		void setAsInsertEvent();
		void setAsNonDeleteEvent();
		void setAsNonInsertEvent();
		void setAsNonUpdateEvent();
		void setAsUpdateEvent();

		int getColumnOrdinalPositionFromUpdateKey(IColumn column);
	}
}
