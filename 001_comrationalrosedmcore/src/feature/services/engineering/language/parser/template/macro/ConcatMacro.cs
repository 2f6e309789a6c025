/*
 * A template macro that joins its parameters element by element, producing as many strings as the
 * longest parameter has, while shorter parameters repeat their last string.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class ConcatMacro:ITemplateMacro
	{
		public virtual System.String Name
		{
			get
			{
				return "Concat";
			}
			
		}

		public virtual Parameter eval(ParameterCollection parameters)
		{
			Parameter result = new Parameter();
			
			// Find out the size of the biggest parameter
			int maxsize = parameters.getParameterAt(0).size();
			// Parameter 0 is read unconditionally, so the collection must hold at least one
			// parameter.
			for (int i = 1; i < parameters.size(); i++)
			{
				int size = parameters.getParameterAt(i).size();
				if (size > maxsize)
					maxsize = size;
			}
			for (int i = 0; i < maxsize; i++)
			{
				System.String concatenated = "";
				for (int j = 0; j < parameters.size(); j++)
				{
					Parameter tempParameter = parameters.getParameterAt(j);
					// For example, ("a","b") with ("x") gives maxsize 2 and then "ax" and "bx",
					// because the shorter parameter supplies its last string again.
					if (i < tempParameter.size())
						concatenated += tempParameter.getStringAt(i);
					else
						concatenated += tempParameter.getStringAt(tempParameter.size() - 1);
				}
				result.add(concatenated);
			}
			return result;
		}
	}
}
