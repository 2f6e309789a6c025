/*
 * Declares a visitor with one method per DDL statement kind. Each method takes a plain
 * DdlStatement, so an implementation learns a statement's kind from the method called, not from
 * the argument's type.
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
	
	public interface IDdlScriptHeterogeneousVisitor
	{
		void  visitSessionSettingStatement(DdlStatement statement);
		void  visitAlterTableDropForeignKeyStatement(DdlStatement statement);
		void  visitDropTableStatement(DdlStatement statement);
		void  visitDropTablespaceStatement(DdlStatement statement);
		void  visitDropViewStatement(DdlStatement statement);
		void  visitCreateDomainStatement(DdlStatement statement);
		void  visitDropDomainStatement(DdlStatement statement);
		void  visitDropStoredProcedureStatement(DdlStatement statement);
		void  visitCreateStoredProcedureStatement(DdlStatement statement);
		/// <summary>
		/// Stored procedure packages have a visit method of their own, apart from plain stored
		/// procedures.
		/// </summary>
		void  visitCreateStoredProcedurePackageStatement(DdlStatement statement);
		void  visitCreateTableStatement(DdlStatement statement);
		void  visitCreateTablespaceStatement(DdlStatement statement);
		void  visitCreateViewStatement(DdlStatement statement);
		void  visitAlterTableAddForeignKeyStatement(DdlStatement statement);
		void  visitCreateIndexStatement(DdlStatement statement);
		void  visitCreateTriggerStatement(DdlStatement statement);
		void  visitCommentOnStatement(DdlStatement statement);
		/// <summary>
		/// The lowercase c is part of this member's name, so implementations must spell it exactly
		/// this way.
		/// </summary>
		void  visitcreateDatabaseStatement(DdlStatement statement);
	}
}
