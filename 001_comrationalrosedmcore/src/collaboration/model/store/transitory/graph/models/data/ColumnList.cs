/*
 * An ordered list of columns built on the vector inherited from AbstractVector, where
 * getOrdinalPositionInKey reports a column's zero-based index. Aggregate questions run a small
 * IColumnConsumer through enumerate and read its flag afterwards: PartOfPrimaryKey uses
 * AllIncludedInPrimaryKeyConstraint, and anyAreNullable uses AnyAreNullable.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	using AbstractVector = com.rational.rose.dm.util.collections.AbstractVector;
	public class ColumnList:AbstractVector
	{
		/// <summary>
		/// False for an empty list. Otherwise true only when no column reports NotPartOfPrimaryKey.
		/// </summary>
		virtual internal bool PartOfPrimaryKey
		{
			get
			{
				ColumnList.AllIncludedInPrimaryKeyConstraint allIncludedInPrimaryKeyConstraint = new ColumnList.AllIncludedInPrimaryKeyConstraint(this);
				enumerate(allIncludedInPrimaryKeyConstraint);
				return allIncludedInPrimaryKeyConstraint.allIncludedInPrimaryKeyConstraint();
			}
			
		}
		
		private const int FIRST_ELEMENT_INDICE = 0;
		
		internal virtual void  addElement(Column column)
		{
			vector.Add(column);
		}
		
		internal virtual bool removeElement(Column column)
		{
			return SupportClass.VectorRemoveElement(vector, column);
		}
		
		internal virtual Column elementAt(int index)
		{
			return (Column) vector[index];
		}
		
		internal virtual Column firstElement()
		{
			return elementAt(FIRST_ELEMENT_INDICE);
		}
		
		/// <summary>
		/// Zero-based, and -1 when the column is absent.
		/// </summary>
		internal virtual int getOrdinalPositionInKey(Column column)
		{
			return vector.IndexOf(column);
		}
		
		internal virtual bool anyAreNullable()
		{
			ColumnList.AnyAreNullable anyAreNullable = new ColumnList.AnyAreNullable(this);
			enumerate(anyAreNullable);
			return anyAreNullable.anyAreNullable();
		}
		
		/// <summary>
		/// Compares names position by position, ignoring case through ToUpper. So [Id, name] equals
		/// [ID, NAME] but not [NAME, ID], and two empty sequences are equal.
		/// </summary>
		internal virtual bool equals(IColumn[] columnInterfaces)
		{
			int columnCount = size();
			if (columnInterfaces.Length == columnCount)
			{
				for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
					if (!(elementAt(columnIndex).getName().ToUpper().Equals(columnInterfaces[columnIndex].getName().ToUpper())))
						return false;
			}
			else
				return false;
			
			return true;
		}
		
		/// <summary>
		/// A position equal to Count inserts at the end, and larger positions append instead of
		/// throwing.
		/// </summary>
		internal virtual void  insertElementAt(Column column, int ordinalPositionInKey)
		{
			if (ordinalPositionInKey <= vector.Count)
				vector.Insert(ordinalPositionInKey, column);
			else
				vector.Add(column);
		}
		
		internal virtual Column[] elements()
		{
			Column[] columnArray = new Column[size()];
			copyInto(columnArray);
			return columnArray;
		}
		
		/// <summary>
		/// Both columns must be in the list, or IndexOf gives -1 and RemoveAt throws. Example: in
		/// [A, B, C], swapping A and C uses indices 0 and 2. Removing index 0 and inserting C gives
		/// [C, B, C]; removing index 2 and inserting A gives [C, B, A].
		/// </summary>
		internal virtual void  swapElements(Column column, Column otherColumn)
		{
			int ordinalPositionInKey = getOrdinalPositionInKey(column);
			int otherOrdinalPositionInKey = getOrdinalPositionInKey(otherColumn);
			vector.RemoveAt(ordinalPositionInKey);
			vector.Insert(ordinalPositionInKey, otherColumn);
			vector.RemoveAt(otherOrdinalPositionInKey);
			vector.Insert(otherOrdinalPositionInKey, column);
		}
		
		/// <summary>
		/// Walks the live vector and rereads Count on each step, so changes the consumer makes
		/// alter what is visited.
		/// </summary>
		public  virtual void  enumerate(IColumnConsumer columnConsumer)
		{
			for (int i = 0; i < vector.Count; i++)
				columnConsumer.consumeColumn((Column) vector[i]);
		}
		
		/// <summary>
		/// Walks a copy taken up front, so the consumer can add or remove columns without changing
		/// which ones are visited.
		/// </summary>
		internal virtual void  enumerateSnapshot(IColumnConsumer columnConsumer)
		{
			Column[] columnArray = new Column[vector.Count];
			vector.CopyTo(columnArray);
			for (int i = 0; i < columnArray.Length; i++)
				columnConsumer.consumeColumn(columnArray[i]);
		}
		public class AllIncludedInPrimaryKeyConstraint:IColumnConsumer
		{
			private void  InitBlock(ColumnList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ColumnList enclosingInstance;
			public ColumnList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeColumn(IColumn column)
			{
				// Clears the flag on the first column outside the key and never sets it back.
				if (column.NotPartOfPrimaryKey)
					_allIncludedInPrimaryKeyConstraint = false;
			}
			
			private bool _allIncludedInPrimaryKeyConstraint = true;
			
			public AllIncludedInPrimaryKeyConstraint(ColumnList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}

			internal virtual bool allIncludedInPrimaryKeyConstraint()
			{
				return _allIncludedInPrimaryKeyConstraint && (Enclosing_Instance.size() > 0);
			}
		}
		public class AnyAreNullable:IColumnConsumer
		{
			private void  InitBlock(ColumnList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ColumnList enclosingInstance;
			public ColumnList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public virtual void  consumeColumn(IColumn column)
			{
				// Once set, the flag stays true; an empty list leaves it false.
				if (column.Nullable)
					_anyAreNullable = true;
			}
			
			private bool _anyAreNullable = false;
			
			public AnyAreNullable(ColumnList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}

			internal virtual bool anyAreNullable()
			{
				return _anyAreNullable;
			}
		}
	}
}
