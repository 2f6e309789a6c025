/*
 * Describes a view read from a database. Its name and column names can only be read, while its SQL
 * text, trigger list and comment can also be set. Column names are added one at a time through
 * putViewColumn.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IDataBaseView
	{
		System.String ViewName
		{
			get;
			
		}
		/// <summary>
		/// This is an IEnumerator, not a list: callers walk it with MoveNext and Current and cannot
		/// index or count it.
		/// </summary>
		System.Collections.IEnumerator ViewColumnNames
		{
			get;
			
		}
		System.String ViewSQLDefinition
		{
			get;
			
			set;
			
		}
		System.Collections.ArrayList TriggerList
		{
			get;
			
			set;
			
		}
		System.String Comment
		{
			get;
			
			set;
			
		}
		
		void  putViewColumn(System.String columnName);
	}
}
