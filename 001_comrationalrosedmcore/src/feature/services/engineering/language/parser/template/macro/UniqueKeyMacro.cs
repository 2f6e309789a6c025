/*
 * Answers the PrimaryKey template function with the key columns of the relationship's unique
 * constraint, each wrapped in double quotes when the callback asks for quoting. The list is
 * gathered once in the constructor by enumerating the constraint through a column consumer, and
 * eval returns that same Parameter whatever arguments it gets.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class UniqueKeyMacro : ITemplateMacro
	{
		public virtual string Name
		{
			get
			{
				return "PrimaryKey";
			}
			
		}
		private Parameter value_Renamed;
		
		internal UniqueKeyMacro(IRelationship relationship, IDdlScriptBuilderCallback callback)
		{
			value_Renamed = new Parameter();
			// The consumer writes into value_Renamed during enumeration, so the field must be
			// created first.
			relationship.getUniqueConstraint().enumerateKey(new AnonymousClassIColumnConsumer(callback, this));
		}
		
		public virtual Parameter eval(ParameterCollection parameters)
		{
			return value_Renamed;
		}
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(IDdlScriptBuilderCallback callback, UniqueKeyMacro enclosingInstance)
			{
				InitBlock(callback, enclosingInstance);
			}
			private void  InitBlock(IDdlScriptBuilderCallback callback, UniqueKeyMacro enclosingInstance)
			{
				this.callback = callback;
				this.enclosingInstance = enclosingInstance;
			}
			private IDdlScriptBuilderCallback callback;
			private UniqueKeyMacro enclosingInstance;
			public UniqueKeyMacro Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				string columnName = column.getName();
				// Uses the factory's helper, so an inner quote is doubled exactly as in the Parent
				// and Child names.
				if (callback.generateQuotedIdentifiers())
					columnName = MacroStoreFactory.toDoubleQuotedString(columnName);
				Enclosing_Instance.value_Renamed.add(columnName);
			}
		}
	}
}
