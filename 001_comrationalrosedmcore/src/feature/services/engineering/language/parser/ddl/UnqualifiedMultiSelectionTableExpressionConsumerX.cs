/*
 * Another form of star-selection expansion: it fills existing view column slots in an array
 * instead of adding columns to a view. MultiSelectedItem.constructViewColumns(columns, spec,
 * index) resets count and passes one of these consumers to the query specification. Each source
 * entity's columns are written to consecutive slots starting at index. Each slot is marked derived
 * and linked to its source column, and the outer count tells the caller how many slots were
 * filled.
 */
using System;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
using IViewColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public partial class MultiSelectedItem:SelectedItem
	{
		/// <summary>
		/// Takes columns from every source entity in turn; no name-clash handling is needed because
		/// the slots already exist.
		/// </summary>
		class UnqualifiedMultiSelectionTableExpressionConsumerX : ITableExpressionConsumer
		{
			public MultiSelectedItem Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(MultiSelectedItem enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MultiSelectedItem enclosingInstance;
			private IViewColumn[] viewColumns;
			/// <summary>
			/// The next free slot; the consumer advances its own copy, so the caller learns the
			/// progress only through the returned count.
			/// </summary>
			private int index;
			private System.String correlationName;
			internal UnqualifiedMultiSelectionTableExpressionConsumerX(MultiSelectedItem enclosingInstance, IViewColumn[] viewColumns, int index)
			{
				InitBlock(enclosingInstance);
				this.viewColumns = viewColumns;
				this.index = index;
			}
			public virtual void  consume(TableExpression tableExpr)
			{
				// Stored for the inner consumer; it changes with each table expression, so the
				// columns of each entity carry that entity's own correlation name.
				correlationName = tableExpr.getCorrelationName();
				if (tableExpr is SourceEntity)
				{
					SourceEntity sourceEntity = (SourceEntity) tableExpr;
					sourceEntity.Entity.enumerateColumns(new AnonymousClassIColumnConsumer(this));
				}
			}

			private class AnonymousClassIColumnConsumer:IColumnConsumer
			{
				public AnonymousClassIColumnConsumer(UnqualifiedMultiSelectionTableExpressionConsumerX enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				public UnqualifiedMultiSelectionTableExpressionConsumerX Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private void  InitBlock(UnqualifiedMultiSelectionTableExpressionConsumerX enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private UnqualifiedMultiSelectionTableExpressionConsumerX enclosingInstance;
				public virtual void  consumeColumn(IColumn column)
				{
					// Once the array is full, remaining columns are skipped without error and are
					// not counted. For example, with length 5, index 3 and an entity of 4 columns,
					// slots 3 and 4 are filled and count is 2.
					if (Enclosing_Instance.index >= Enclosing_Instance.viewColumns.Length)
						return ;
					// The post-increment uses the current slot and then moves on, so columns from
					// successive tables land in adjacent slots.
					IViewColumn viewColumn = Enclosing_Instance.viewColumns[Enclosing_Instance.index++];
					// The slot's column object is kept; only its derivation text and its source
					// column link are set here.
					viewColumn.setDerived(true, Enclosing_Instance.correlationName + "." + column.getName());
					viewColumn.addDependingColumn(Enclosing_Instance.correlationName, column);
					Enclosing_Instance.Enclosing_Instance.count++;
				}
			}
		}
		/// <summary>
		/// Fills slots only from the table expression whose correlation name equals the qualifier
		/// given at construction.
		/// </summary>
		class QualifiedMultiSelectionTableExpressionConsumerX : ITableExpressionConsumer
		{
			public MultiSelectedItem Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(MultiSelectedItem enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MultiSelectedItem enclosingInstance;
			private IViewColumn[] viewColumns;
			private int index;
			private System.String correlationName;
			internal QualifiedMultiSelectionTableExpressionConsumerX(MultiSelectedItem enclosingInstance, IViewColumn[] viewColumns, int index, System.String correlationName)
			{
				InitBlock(enclosingInstance);
				this.viewColumns = viewColumns;
				this.index = index;
				this.correlationName = correlationName;
			}
			public virtual void  consume(TableExpression tableExpr)
			{
				// The match is case-sensitive; any other table expression is ignored entirely.
				if (!(tableExpr.getCorrelationName().Equals(correlationName)))
					return ;
				if (tableExpr is SourceEntity)
				{
					SourceEntity sourceEntity = (SourceEntity) tableExpr;
					sourceEntity.Entity.enumerateColumns(new AnonymousClassIColumnConsumer(this));
				}
			}

			private class AnonymousClassIColumnConsumer:IColumnConsumer
			{
				public AnonymousClassIColumnConsumer(QualifiedMultiSelectionTableExpressionConsumerX enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				public QualifiedMultiSelectionTableExpressionConsumerX Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private void  InitBlock(QualifiedMultiSelectionTableExpressionConsumerX enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private QualifiedMultiSelectionTableExpressionConsumerX enclosingInstance;
				public virtual void  consumeColumn(IColumn column)
				{
					// This uses the same bound as the unqualified consumer, so columns past the
					// end of the array are dropped without being counted.
					if (Enclosing_Instance.index >= Enclosing_Instance.viewColumns.Length)
						return ;
					IViewColumn viewColumn = Enclosing_Instance.viewColumns[Enclosing_Instance.index++];
					viewColumn.setDerived(true, Enclosing_Instance.correlationName + "." + column.getName());
					viewColumn.addDependingColumn(Enclosing_Instance.correlationName, column);
					Enclosing_Instance.Enclosing_Instance.count++;
				}
			}
		}
	}
}
