/*
 * Contract for a builder that turns model objects into DDL statements for one database. Each build
 * method takes one model object and returns a DdlStatement, and buildCommentOnStatement is
 * overloaded for each object kind. The script is set and read through setDdlScript and
 * getDdlScript, and WarningInScript with WarningMessage report a warning raised during building.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	
	public interface IDdlScriptBuilder
	{
		System.Boolean WarningInScript
		{
			get;
			
		}
		System.String WarningMessage
		{
			get;
			
		}
		void  markToEmitComment(System.Boolean marker);
		void  setDdlScript(IDdlScript script);
		IDdlScript getDdlScript();
		/// <summary>
		/// Unlike buildCreateViewStatement, this returns void, so its output cannot come back as a
		/// return value.
		/// </summary>
		void  constructCreateViewStatement(IView view);
		DdlStatement buildDropTableStatement(ITable table);
		DdlStatement buildDropTablespaceStatement(ITableSpace tablespace);
		DdlStatement buildDropViewStatement(IView view);
		DdlStatement buildDropDomainStatement(IDomain domain);
		DdlStatement buildDropIndexStatement(IIndexConstraint index);
		DdlStatement buildDropStoredProcedureStatement(IStoredProcedure storedProcedure);
		DdlStatement buildDropTriggerStatement(ITrigger trigger);
		DdlStatement buildCreateTableStatement(ITable table);
		/// <summary>
		/// Aux tables take an IAUXTable, and this contract has no matching drop method.
		/// </summary>
		DdlStatement buildCreateAuxTableStatement(IAUXTable auxtable);
		DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace);
		DdlStatement buildCreateViewStatement(IView view);
		DdlStatement buildAddCheckConstraintStatement(ICheckConstraint constraint);
		/// <summary>
		/// Foreign keys are built from the IRelationship, not from a constraint object, both when
		/// adding and when dropping.
		/// </summary>
		DdlStatement buildAddForeignKeyStatement(IRelationship relationship);
		DdlStatement buildAddUniqueConstraintStatement(IUniqueConstraint constraint);
		DdlStatement buildDropCheckConstraintStatement(ICheckConstraint constraint);
		DdlStatement buildDropForeignKeyStatement(IRelationship relationship);
		DdlStatement buildDropUniqueConstraintStatement(IUniqueConstraint constraint);
		DdlStatement buildCreateDomainStatement(IDomain domain);
		/// <summary>
		/// Packages have their own create and drop methods, separate from single stored procedures.
		/// </summary>
		DdlStatement buildCreateStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage);
		DdlStatement buildDropStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage);
		DdlStatement buildCreateStoredProcedureStatement(IStoredProcedure storedProcedure);
		DdlStatement buildCreateIndexStatement(IIndexConstraint index);
		DdlStatement buildCreateTriggerStatement(ITrigger trigger);
		DdlStatement buildCommentOnStatement(ITable table);
		DdlStatement buildCommentOnStatement(ITableSpace tablespace);
		DdlStatement buildCommentOnStatement(IView view);
		DdlStatement buildCommentOnStatement(IColumn column);
		DdlStatement buildCommentOnStatement(IConstraint constraint);
		DdlStatement buildCommentOnStatement(IIndexConstraint index);
		DdlStatement buildCommentOnStatement(IDomain domain);
		DdlStatement buildCommentOnStatement(ITrigger trigger);
		DdlStatement buildCommentOnStatement(IStoredProcedure procedure);
		/// <summary>
		/// Unlike the single-statement builders, this returns void for a relationship, so the
		/// triggers it makes are not handed back to the caller.
		/// </summary>
		void  buildRITriggers(IRelationship relationship);
	}
}
