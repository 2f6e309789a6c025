/*
 * Represents one selected item of a query and turns it into a derived column of a view.
 * constructViewColumns picks or creates a view column, marks it derived with the column
 * expression, then resolves each referenced qualified identifier against the QuerySpecification's
 * table expressions to record the source columns it depends on. Two-part identifiers are resolved
 * through their correlation name, and one-part identifiers are searched across all table
 * expressions by the nested consumer. ToString returns whatever was set through FullImage.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class SingleSelectedItem : SelectedItem
	{
		public virtual System.String Name
		{
			get
			{
				return name;
			}
			
			set
			{
				name = value;
			}
			
		}
		
		public virtual System.String ColumnExpression
		{
			get
			{
				return columnExpression;
			}
			
			set
			{
				columnExpression = value;
			}
			
		}
		
		public virtual System.String FullImage
		{
			set
			{
				fullImage = value;
			}
			
		}
		
		/// <summary>
		/// Each element is itself an ArrayList of strings, holding either a correlation name and a
		/// column name or just a column name; other lengths are skipped when the view is built.
		/// </summary>
		public virtual System.Collections.ArrayList ReferencedQualifiedIdentifiers
		{
			get
			{
				return referencedQualifiedIdentifiers;
			}
			
			set
			{
				referencedQualifiedIdentifiers = value;
			}
			
		}
		private string name = null;
		private System.String columnExpression;
		private System.String fullImage;
		/// <summary>
		/// dependingColumns and correlationNames are parallel lists: addDependingColumn appends to
		/// both, so position i in one belongs to position i in the other.
		/// </summary>
		private System.Collections.ArrayList dependingColumns = null;
		private System.Collections.ArrayList correlationNames = null;
		private System.Collections.ArrayList referencedQualifiedIdentifiers = null;
		
		public SingleSelectedItem()
		{
			InitBlock();
		}
		
		private void  InitBlock()
		{
			dependingColumns = new System.Collections.ArrayList(10);
			correlationNames = new System.Collections.ArrayList(10);
			referencedQualifiedIdentifiers = new System.Collections.ArrayList(10);
		}
		
		public override System.String ToString()
		{
			return fullImage;
		}
		
		public virtual void  addDependingColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column, System.String correlationName)
		{
			dependingColumns.Add(column);
			correlationNames.Add(correlationName);
		}
		
		/// <summary>
		/// Walks both parallel lists by the same index, so each column is passed with the
		/// correlation name stored next to it.
		/// </summary>
		public virtual void  enumerateDependingColumn(IDependingColumnConsumer consumer)
		{
			for (int i = 0; i < dependingColumns.Count; i++)
				consumer.consume((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn) dependingColumns[i], (System.String) correlationNames[i]);
		}

		/// <summary>
		/// An index past the end of the array returns 0 and changes nothing; otherwise
		/// viewColumns[index] is filled and 1 is returned.
		/// </summary>
		public override int constructViewColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn[] viewColumns, QuerySpecification spec, int index)
		{
			if (index >= viewColumns.Length)
				return 0;
			else
				return constructViewColumns(viewColumns[index], spec);
		}
		/// <summary>
		/// A null or empty Name, or a Name the view already uses, makes the view add a column
		/// through its no-argument addColumn; otherwise the column is added under Name. Both paths
		/// return 1.
		/// </summary>
		public override  int constructViewColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, QuerySpecification spec)
		{
			if ((System.Object) this.Name == null || this.Name.Equals("") || view.containsColumn(this.Name))
				return constructViewColumns(((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn) view.addColumn()), spec);
			else
				return constructViewColumns(((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn) view.addColumn(this.Name)), spec);
		}

		private int constructViewColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn, QuerySpecification spec)
		{
			// The column is marked derived with its expression text before any dependencies are
			// attached.
			viewColumn.setDerived(true, this.ColumnExpression);
			for (int i = 0; i < referencedQualifiedIdentifiers.Count; i++)
			{
				System.Collections.ArrayList referencedQualifiedIdentifier = (System.Collections.ArrayList) referencedQualifiedIdentifiers[i];
				// For example ["E", "SALARY"] is looked up as column SALARY under correlation E,
				// while ["SALARY"] is searched for in every table expression.
				if (referencedQualifiedIdentifier.Count == 2)
				{
					System.String correlationName = (System.String) referencedQualifiedIdentifier[0];
					System.String columnName = (System.String) referencedQualifiedIdentifier[1];
					addDependingColumn(viewColumn, columnName, spec, correlationName);
				}
				else if (referencedQualifiedIdentifier.Count == 1)
				{
					System.String sourceColumnName = (System.String) referencedQualifiedIdentifier[0];
					addDependingColumn(viewColumn, sourceColumnName, spec);
				}
			}
			// Counts one view column however many dependencies were resolved.
			return 1;
		}
		
		private void  addDependingColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn, System.String sourceColumnName, QuerySpecification spec, System.String correlationName)
		{
			// Lookup is case-insensitive through getTableExpression; an unknown correlation name,
			// a table expression that is not a SourceEntity, or a column the entity lacks adds no
			// dependency.
			TableExpression tableExpr = spec.getTableExpression(correlationName);
			if (tableExpr == null)
				return ;
			if (tableExpr is SourceEntity)
			{
				SourceEntity sourceEntity = (SourceEntity) tableExpr;
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn sourceColumn = sourceEntity.Entity.getColumn(sourceColumnName);
				if (sourceColumn == null)
					return ;
				viewColumn.addDependingColumns(correlationName, new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[]{sourceColumn});
			}
		}
		
		private void  addDependingColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn, System.String sourceColumnName, QuerySpecification spec)
		{
			// The consumer sees every table expression, and each matching SourceEntity overwrites
			// the previous match, so the last one enumerated wins; since the Hashtable order is
			// not fixed, an ambiguous column name may resolve to any of its tables.
			TableExpressionConsumer consumer = new TableExpressionConsumer(this, sourceColumnName);
			spec.enumerateTableExpression(consumer);
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn dependingColumn = consumer.Column;
			// No table expression had the column, so the view column is left without a dependency
			// for it.
			if (dependingColumn == null)
				return ;
			viewColumn.addDependingColumns(consumer.CorrelationName, new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn[]{dependingColumn});
		}
		
		private class TableExpressionConsumer : ITableExpressionConsumer
		{
			virtual internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn Column
			{
				get
				{
					return column;
				}
				
			}
			virtual internal string CorrelationName
			{
				get
				{
					return correlationName;
				}
				
			}
			public SingleSelectedItem Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private void  InitBlock(SingleSelectedItem enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private SingleSelectedItem enclosingInstance;
			private System.String columnName;
			private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column = null;
			private System.String correlationName = null;
			
			internal TableExpressionConsumer(SingleSelectedItem enclosingInstance, System.String columnName)
			{
				InitBlock(enclosingInstance);
				this.columnName = columnName;
			}
			
			public virtual void  consume(TableExpression tableExpr)
			{
				// Only SourceEntity expressions are checked; any other kind of table expression is
				// passed over.
				if (tableExpr is SourceEntity)
				{
					SourceEntity sourceEntity = (SourceEntity) tableExpr;
					if (sourceEntity.Entity.containsColumn(columnName))
					{
						column = sourceEntity.Entity.getColumn(columnName);
						correlationName = sourceEntity.getCorrelationName();
					}
				}
			}
		}
	}
}
