/*
 * Column kind codes as distinct bits 1, 2 and 4.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct ColumnType_Fields
	{
		public const int nativeColumn = 1;
		public const int computedColumn = 2;
		public const int domainColumn = 4;
	}
}
