/*
 * Answers the ForeignKey template function with the key columns of the relationship's reference
 * constraint, quoted when the callback asks for it. The list is collected once in the constructor
 * through a column consumer, so eval ignores its arguments and returns the same Parameter on each
 * call.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class ForeignKeyMacro : ITemplateMacro
	{
		public virtual string Name
		{
			get
			{
				return "ForeignKey";
			}
			
		}
		private Parameter value_Renamed;
		
		internal ForeignKeyMacro(IRelationship relationship, IDdlScriptBuilderCallback callback)
		{
			value_Renamed = new Parameter();
			// The consumer appends into value_Renamed, so that field must be created first;
			// entries follow the order in which the constraint enumerates its key.
			relationship.getReferenceConstraint().enumerateKey(new AnonymousClassIColumnConsumer(callback, this));
		}
		
		public virtual Parameter eval(ParameterCollection parameters)
		{
			return value_Renamed;
		}
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(IDdlScriptBuilderCallback callback, ForeignKeyMacro enclosingInstance)
			{
				InitBlock(callback, enclosingInstance);
			}
			private void  InitBlock(IDdlScriptBuilderCallback callback, ForeignKeyMacro enclosingInstance)
			{
				this.callback = callback;
				this.enclosingInstance = enclosingInstance;
			}
			private IDdlScriptBuilderCallback callback;
			private ForeignKeyMacro enclosingInstance;
			public ForeignKeyMacro Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				string columnName = column.getName();
				if (callback.generateQuotedIdentifiers())
					columnName = MacroStoreFactory.toDoubleQuotedString(columnName);
				// Appends to the one list that eval hands out, so every caller sees the same
				// entries.
				Enclosing_Instance.value_Renamed.add(columnName);
			}
		}
	}
}
