/*
 * Collects DDL statements of every kind into one list in the order they are added, and replays
 * them in that same order to a homogeneous visitor. Since all add methods share that list, a drop
 * added before a create is executed before it. ForwardEngineeringDdlScriptExecutive reads
 * NumberOfStatements as its workload, then calls accept with itself.
 */
using System.Collections;
using com.rational.rose.dm.core.feature.services.engineering.language;

namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	internal class SynchronizationDdlScript : IDdlScript
	{
		public SynchronizationDdlScript()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			// Ten is only the starting capacity; the list grows as statements are added.
			statements = new System.Collections.ArrayList(10);
		}
		/// <summary>
		/// Counts statements from every add method; with three added, the executive's progress
		/// after the last one is 50 + 50*3/3 = 100.
		/// </summary>
		public virtual int NumberOfStatements
		{
			get
			{
				return statements.Count;
			}
			
		}
		protected internal System.Collections.ArrayList statements;
		/// <summary>
		/// Every add method appends to the same list, so script order follows call order rather
		/// than being grouped by statement kind.
		/// </summary>
		public virtual void  addCreateTableStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCreateTablespaceStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCreateViewStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCreateDomainStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addDropDomainStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addDropStoredProcedureStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCreateStoredProcedureStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addDropTableStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addDropTablespaceStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addDropViewStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addAlterTableDropForeignKeyStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addAlterTableAddForeignKeyStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCreateIndexStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCreateTriggerStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addCommentOnStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addSessionSettingStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  accept(IDdlScriptHeterogeneousVisitor visitor)
		{
		}
		public virtual void  accept(IDdlScriptHomogeneousVisitor visitor)
		{
			// Visits from the first statement added to the last; with no statements the visitor is
			// never called and no progress is reported.
			for (int index = 0; index < statements.Count; index++)
			{
				visitor.visitStatement(((DdlStatement) statements[index]));
			}
		}
		public virtual void  addCreateDatabaseStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
		public virtual void  addAlterTableAddConstraintStatement(DdlStatement statement)
		{
			statements.Add(statement);
		}
	}
}
