/*
 * Holds a named default: the constructor fixes the name, while the value text and the type code
 * start unset and are filled in later through the setters.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.sqlserver
{
	internal class Default
	{
		internal virtual string Name
		{
			get
			{
				return name;
			}
			
		}
		internal virtual string DefaultValue
		{
			get
			{
				return value_Renamed;
			}
			
			set
			{
				value_Renamed = value;
			}
			
		}
		/// <summary>
		/// The code is stored and returned as given, and nothing here interprets it.
		/// </summary>
		internal virtual sbyte DefaultValueType
		{
			get
			{
				return defaultValueType;
			}
			
			set
			{
				defaultValueType = value;
			}
			
		}
		private string name;
		private string value_Renamed;
		private sbyte defaultValueType;
		internal Default(string name)
		{
			this.name = name;
		}
	}
}
