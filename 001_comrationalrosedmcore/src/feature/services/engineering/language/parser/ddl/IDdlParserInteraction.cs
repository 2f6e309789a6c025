using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public interface IDdlParserInteraction : LanguageMessageID
	{
		IDataModel DataModel
		{
			get;
			
		}
		/// <summary>
		/// sbyte limits database type codes to the range -128 to 127.
		/// </summary>
		sbyte DatabaseType
		{
			get;
			
		}
		/// <summary>
		/// The name of the schema a script's unqualified statements belong to; null puts them in a
		/// new schema.
		/// </summary>
		string DefaultSchemaName
		{
			get;
			
		}
		/// <summary>
		/// Two overloads: one for a ParseException and one for a plain message. Both return a
		/// Boolean.
		/// </summary>
		System.Boolean parseError(ParseException exception);
		System.Boolean parseError(System.String errorMessage);
		void  updateStatus(int percentComplete);
	}
}
