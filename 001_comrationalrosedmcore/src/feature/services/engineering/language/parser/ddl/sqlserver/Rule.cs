/*
 * Holds a named rule and its check condition text; the constructor sets both once, and neither
 * property has a setter.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.sqlserver
{
	internal class Rule
	{
		internal virtual string Name
		{
			get
			{
				return name;
			}
			
		}
		internal virtual string CheckCondition
		{
			get
			{
				return checkCondition;
			}
			
		}
		private string name;
		private string checkCondition;
		internal Rule(string name, string checkCondition)
		{
			this.name = name;
			this.checkCondition = checkCondition;
		}
	}
}
