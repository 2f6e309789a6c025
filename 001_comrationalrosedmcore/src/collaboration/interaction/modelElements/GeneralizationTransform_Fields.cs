/*
 * Sequential codes 1 to 3 selecting how a generalization maps to tables.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct GeneralizationTransform_Fields
	{
		public const int separateTables = 1;
		public const int rollUp = 2;
		public const int rollDown = 3;
	}
}
