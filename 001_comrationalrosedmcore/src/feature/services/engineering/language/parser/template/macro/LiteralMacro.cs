namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	/// <summary>
	/// A macro that stands for one fixed string, such as the parent or child table name.
	/// </summary>
	public class LiteralMacro : ITemplateMacro
	{
		private string name;
		private string value_Renamed;

		public LiteralMacro(string name, string value_Renamed)
		{
			this.name = name;
			this.value_Renamed = value_Renamed;
		}

		public virtual string Name
		{
			get
			{
				return name;
			}
		}

		public virtual Parameter eval(ParameterCollection parameters)
		{
			Parameter result = new Parameter();
			result.add(value_Renamed);
			return result;
		}
	}
}
