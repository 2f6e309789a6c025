/*
 * Describes a predicate parsed from text: the columns it refers to and, when the predicate has the
 * form column IN (values), the listed values.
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
	
	public interface IInvariantCondition
	{
		/// <summary>
		/// In the Oracle parser each value is the token's text as written, so a string value keeps
		/// its quotes.
		/// </summary>
		System.String[] ValuesEnumeratedByInPredicate
		{
			get;
			
		}
		void  enumerateDependingOnColumns(IColumnConsumer columnConsumer);
		System.Boolean dependsOnColumn(System.String columnName);
		bool dependsOnColumn(IColumn column);
		bool isInPredicate();
	}
}
