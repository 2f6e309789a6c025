/*
 * Keeps a table's DDL in two separate lists, create-table statements and constraint statements,
 * each in the order it was added.
 */
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	public class TableStatement
	{
		public TableStatement()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			createTableStatements = new System.Collections.ArrayList(10);
			constraintStatements = new System.Collections.ArrayList(10);
		}
		/// <summary>
		/// Returns the list itself rather than a copy, so a caller that changes it changes this
		/// object.
		/// </summary>
		public virtual System.Collections.ArrayList CreateTableStatement
		{
			get
			{
				return createTableStatements;
			}
			
		}
		public virtual System.Collections.ArrayList ConstraintStatement
		{
			get
			{
				return constraintStatements;
			}
			
		}
		private System.Collections.ArrayList createTableStatements;
		private System.Collections.ArrayList constraintStatements;

		public virtual void  addTableStatement(DdlStatement statement)
		{
			createTableStatements.Add(statement);
		}
		public virtual void  addConstraintStatement(DdlStatement statement)
		{
			constraintStatements.Add(statement);
		}
	}
}
