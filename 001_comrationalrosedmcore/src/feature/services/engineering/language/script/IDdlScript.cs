/*
 * Declares a script of DDL statements. Callers add each statement through the method for its kind,
 * read the count, and walk the statements with either kind of visitor. The homogeneous visitor
 * gets statements through one method, and the heterogeneous visitor has a method for each
 * statement kind.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	
	public interface IDdlScript
	{
		/// <summary>
		/// The number of statements the script holds.
		/// </summary>
		int NumberOfStatements
		{
			get;
			
		}
		/// <summary>
		/// The two overloads differ only in the visitor type, so the caller chooses the dispatch
		/// style by the visitor it passes.
		/// </summary>
		void  accept(IDdlScriptHomogeneousVisitor visitor);
		void  accept(IDdlScriptHeterogeneousVisitor visitor);
		/// <summary>
		/// Every add method takes a plain DdlStatement, so the statement's kind is given only by
		/// which method is called.
		/// </summary>
		void  addAlterTableAddForeignKeyStatement(DdlStatement statement);
		void  addAlterTableDropForeignKeyStatement(DdlStatement statement);
		void  addCommentOnStatement(DdlStatement statement);
		void  addCreateDomainStatement(DdlStatement statement);
		void  addCreateIndexStatement(DdlStatement statement);
		void  addCreateStoredProcedureStatement(DdlStatement statement);
		void  addCreateTableStatement(DdlStatement statement);
		void  addCreateTablespaceStatement(DdlStatement statement);
		void  addCreateViewStatement(DdlStatement statement);
		void  addCreateTriggerStatement(DdlStatement statement);
		void  addDropDomainStatement(DdlStatement statement);
		void  addDropStoredProcedureStatement(DdlStatement statement);
		void  addDropTableStatement(DdlStatement statement);
		void  addDropTablespaceStatement(DdlStatement statement);
		void  addDropViewStatement(DdlStatement statement);
		void  addSessionSettingStatement(DdlStatement statement);
		void  addCreateDatabaseStatement(DdlStatement statement);
		void  addAlterTableAddConstraintStatement(DdlStatement statement);
		
	}
}
