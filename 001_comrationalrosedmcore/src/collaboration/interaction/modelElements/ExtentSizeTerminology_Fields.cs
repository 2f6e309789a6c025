/*
 * Codes 1 and 2 naming the term used for extent sizing.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct ExtentSizeTerminology_Fields
	{
		public const int extentSize = 1;
		public const int fileGrowth = 2;
	}
}
