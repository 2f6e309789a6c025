/*
 * Integer codes 0 to 2 for no, local or cascading check.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct CheckOption_Fields
	{
		public const int noCheck = 0;
		public const int localCheck = 1;
		public const int cascadeCheck = 2;
	}
}
