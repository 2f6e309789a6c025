/*
 * Builds the macro store for one relationship's trigger template. It holds general string
 * functions, key, default and data-type functions bound to the relationship and callback, and
 * literal values named Parent, Child and, when bounded, Limit. Parent and Child are quoted and
 * schema-qualified by the same callback settings that DataType and Default use to rebuild names,
 * so a template that passes Parent back to those functions selects the parent table.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	
	public class MacroStoreFactory
	{
		// RI trigger templates
		public static IMacroStore createRITriggerMacroStore(IRelationship relationship, IDdlScriptBuilderCallback callback)
		{
			MacroStore macroStore = new MacroStore();
			
			// general function
			macroStore.addMacro(new ConcatMacro());
			macroStore.addMacro(new JoinMacro());
			macroStore.addMacro(new IdentifierMacro());
			
			// RI functions
			macroStore.addMacro(new UniqueKeyMacro(relationship, callback));
			macroStore.addMacro(new ForeignKeyMacro(relationship, callback));
			macroStore.addMacro(new DefaultValueMacro(relationship, callback));
			macroStore.addMacro(new DataTypeMacro(relationship, callback));
			// literode to facilitate unit testing
			ITable uniqueConstraintOwningTable = relationship.getUniqueConstraintOwningTable();
			string parent = uniqueConstraintOwningTable.getName();
			string parentSchema = uniqueConstraintOwningTable.getOwningSchema().getName();
			// Quoting comes before qualifying, so schema and table are quoted separately: S and T
			// give "S"."T".
			if (callback.generateQuotedIdentifiers())
			{
				parent = toDoubleQuotedString(parent);
				parentSchema = toDoubleQuotedString(parentSchema);
			}
			if (callback.generateFullyQualifiedNames())
				parent = parentSchema + "." + parent;
			macroStore.addMacro(new LiteralMacro("Parent", parent));
			// end literode
			// literode to facilitate unit testing
			ITable referenceConstraintOwningTable = relationship.getReferenceConstraintOwningTable();
			string child = referenceConstraintOwningTable.getName();
			string childSchema = referenceConstraintOwningTable.getOwningSchema().getName();
			if (callback.generateQuotedIdentifiers())
			{
				child = toDoubleQuotedString(child);
				childSchema = toDoubleQuotedString(childSchema);
			}
			if (callback.generateFullyQualifiedNames())
				child = childSchema + "." + child;
			macroStore.addMacro(new LiteralMacro("Child", child));
			// end literode
			if (relationship.isReferenceConstraintRoleMultiplicityUpperBound())
			{
				int upperBound = relationship.getReferenceConstraintRoleMultiplicityUpperBound();
				macroStore.addMacro(new LiteralMacro("Limit", System.Convert.ToString(upperBound)));
			}
			
			return macroStore;
		}
		
		/// <summary> 
		/// Wraps a name in double quotes, doubling any quote it contains.
		/// </summary>
		internal static string toDoubleQuotedString(string orignal)
		{
			//  "" is an identifier quote char within .ssg files
			SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(orignal, "\"");
			// Splits the name at each double quote and rejoins the parts with doubled quotes, so
			// a"b becomes "a""b".
			string temp = tokenizer.NextToken();
			while (tokenizer.HasMoreTokens())
				temp = temp + "\"\"" + tokenizer.NextToken();
			return "\"" + temp + "\"";
		}
	}
}
