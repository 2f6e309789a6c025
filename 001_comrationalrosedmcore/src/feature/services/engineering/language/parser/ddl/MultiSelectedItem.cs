/*
 * Expands a star selection into new view columns. MultiSelectedItem.constructViewColumns(view,
 * spec) resets the shared count, picks the unqualified consumer when no correlation name is set or
 * the qualified one otherwise, and hands it to spec.enumerateTableExpression. For each table
 * expression that is a SourceEntity, the consumer walks the entity's columns with an inner column
 * consumer. That inner consumer adds a derived view column, links it to its source column and
 * increments count on the outer MultiSelectedItem, and constructViewColumns returns that count.
 */
using System;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using IViewColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public partial class MultiSelectedItem:SelectedItem
	{
		/// <summary>
		/// Handles a bare "*": every table expression the specification reports may add columns,
		/// each under its own correlation name.
		/// </summary>
		class UnqualifiedMultiSelectionTableExpressionConsumer : ITableExpressionConsumer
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
			private IView view;
			private System.String correlationName;
			internal UnqualifiedMultiSelectionTableExpressionConsumer(MultiSelectedItem enclosingInstance, IView view)
			{
				InitBlock(enclosingInstance);
				this.view = view;
			}
			public virtual void  consume(TableExpression tableExpr)
			{
				// Kept in a field because the inner column consumer reads it; a SourceEntity
				// without an alias yields its entity name here, and table expressions that are not
				// SourceEntity add nothing.
				correlationName = tableExpr.getCorrelationName();
				if (tableExpr is SourceEntity)
				{
					SourceEntity sourceEntity = (SourceEntity) tableExpr;
					sourceEntity.Entity.enumerateColumns(new AnonymousClassIColumnConsumer(this));
				}
			}

			private class AnonymousClassIColumnConsumer:IColumnConsumer
			{
				public AnonymousClassIColumnConsumer(UnqualifiedMultiSelectionTableExpressionConsumer enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				public UnqualifiedMultiSelectionTableExpressionConsumer Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private void  InitBlock(UnqualifiedMultiSelectionTableExpressionConsumer enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private UnqualifiedMultiSelectionTableExpressionConsumer enclosingInstance;
				public virtual void  consumeColumn(IColumn column)
				{
					IViewColumn viewColumn;
					// On a name clash with a column already in the view, the new column gets a
					// prefix: if ID exists and the table aliased b also has ID, it becomes b_ID.
					if (Enclosing_Instance.view.containsColumn(column.getName()))
					{
						System.String viewColName = Enclosing_Instance.correlationName + "_" + column.getName();
						viewColumn = (IViewColumn) Enclosing_Instance.view.addColumn(viewColName);
					}
					else
					{
						viewColumn = (IViewColumn) Enclosing_Instance.view.addColumn(column.getName());
					}
					// The derivation text always uses dot notation, such as b.ID, even when the
					// view column was renamed with an underscore.
					viewColumn.setDerived(true, Enclosing_Instance.correlationName + "." + column.getName());
					viewColumn.addDependingColumn(Enclosing_Instance.correlationName, column);
					// The count lives on the outer item because a single star can draw columns
					// from several tables.
					Enclosing_Instance.Enclosing_Instance.count++;
				}
			}
		}
		/// <summary>
		/// Handles a qualified "x.*": the flow matches the unqualified consumer, but the
		/// correlation name is fixed at construction.
		/// </summary>
		class QualifiedMultiSelectionTableExpressionConsumer : ITableExpressionConsumer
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
			private IView view;
			private System.String correlationName;
			internal QualifiedMultiSelectionTableExpressionConsumer(MultiSelectedItem enclosingInstance, IView view, System.String correlationName)
			{
				InitBlock(enclosingInstance);
				this.view = view;
				this.correlationName = correlationName;
			}
			public virtual void  consume(TableExpression tableExpr)
			{
				// Only the table expression whose correlation name equals the qualifier
				// contributes, and the comparison is case-sensitive.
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
				public AnonymousClassIColumnConsumer(QualifiedMultiSelectionTableExpressionConsumer enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				public QualifiedMultiSelectionTableExpressionConsumer Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private void  InitBlock(QualifiedMultiSelectionTableExpressionConsumer enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private QualifiedMultiSelectionTableExpressionConsumer enclosingInstance;
				public virtual void  consumeColumn(IColumn column)
				{
					// Unlike the unqualified consumer, this one makes no clash check, and the
					// entity's column name goes to view.addColumn as it stands.
					IViewColumn viewColumn = (IViewColumn) Enclosing_Instance.view.addColumn(column.getName());
					viewColumn.setDerived(true, Enclosing_Instance.correlationName + "." + column.getName());
					viewColumn.addDependingColumn(Enclosing_Instance.correlationName, column);
					Enclosing_Instance.Enclosing_Instance.count++;
				}
			}
		}
	}
}
