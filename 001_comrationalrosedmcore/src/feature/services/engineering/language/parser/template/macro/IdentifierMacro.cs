/*
 * Answers the Identifier template function: each string in argument 0 becomes a plain name by
 * removing double quotes and turning dots and spaces into underscores, so "S"."T A" becomes S_T_A.
 */
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class IdentifierMacro : ITemplateMacro
	{
		public virtual string Name
		{
			get
			{
				return "Identifier";
			}
			
		}
		
		public virtual Parameter eval(ParameterCollection parameters)
		{
			Parameter retval = new Parameter();
			Parameter componentList = parameters.getParameterAt(0);
			for (int i = 0; i < componentList.size(); i++)
			{
				string component = componentList.getStringAt(i);
				// "" is an identifier quote char within .ssg files
				SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(component, "\"");
				// The pieces between quotes are rejoined with nothing in between, so doubled
				// quotes inside a name vanish too.
				component = tokenizer.NextToken();
				while (tokenizer.HasMoreTokens())
					component += tokenizer.NextToken();
				component = component.Replace('.', '_');
				component = component.Replace(' ', '_');
				retval.add(component);
			}
			return retval;
		}
	}
}
