/*
 * Declares what a DDL parser offers the rest of the language feature: turning a script file into a
 * database model, turning the text of a view, trigger or stored procedure into an element of a
 * given schema or package, parsing check predicates for tables and domains, and parsing native
 * data type names against a database.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public interface IDdlParser
	{
		IDdlParserInteraction DdlParserInteraction
		{
			get;
			
			set;
			
		}
		System.String getQuery(IView view);
		void  loadView(IView view, System.String sql);
		/// <summary>
		/// Takes a path to a DDL script and returns the database model built from it.
		/// </summary>
		IDatabase parseDdlScriptFile(System.String fileName);
		IInvariantCondition parseInvariantConditionForTable(ITable table, System.String predicate);
		IInvariantCondition parseInvariantConditionForDomain(IDomain domain, System.String predicate);
		INativeDataType parseNativeDataType(System.String type, IDatabase database);
		IView parseView(System.String viewText, ISchema schema);
		ITrigger parseTrigger(System.String triggerText, ISchema schema);
		IStoredProcedure parseStoredProcedure(System.String storedProcedureText, IStoredProcedurePackage storedProcedurePackage);
		void  cleanUpParser();
	}
}
