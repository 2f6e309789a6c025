/*
 * Registry paths and names; DATA_MODELER_REG_KEY_ROOT spells out ROSE_KEY_ROOT's path as its
 * prefix rather than building on that constant.
 */
namespace com.rational.rose.dm.core.user
{
	public struct RegistryConsts_Fields
	{
		public static readonly string DATA_MODELER_REG_KEY_ROOT = "Software\\Rational Software\\Rose\\AddIns\\Data Modeler";
		public static readonly string DATA_MODELER_TOOL_NAME = "Data Modeler";
		public static readonly string ROSE_KEY_ROOT = "Software\\Rational Software\\Rose";
		public static readonly string HELP_DIR_VALUE = "HelpFileDir";
	}
}
