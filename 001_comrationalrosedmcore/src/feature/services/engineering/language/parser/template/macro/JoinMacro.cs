/*
 * Answers the Join template function: it concatenates the strings of argument 0 into one string,
 * placing the first string of argument 1 between neighbours; A, B, C joined with ", " gives "A, B,
 * C".
 */
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class JoinMacro : ITemplateMacro
	{
		public virtual string Name
		{
			get
			{
				return "Join";
			}
			
		}
		
		public virtual Parameter eval(ParameterCollection parameters)
		{
			Parameter retval = new Parameter();
			Parameter elements = parameters.getParameterAt(0);
			Parameter delimeters = parameters.getParameterAt(1);
			string delimeter = parameters.getParameterAt(1).getStringAt(0);
			// Argument 0 needs at least one string, and a single string comes back unchanged.
			string result = elements.getStringAt(0);
			for (int i = 1; i < elements.size(); i++)
				result += delimeter + elements.getStringAt(i);
			retval.add(result);
			return retval;
		}
	}
}
