/*
 * Trigger timing codes 1, 2 and 4 are powers of two, so each one occupies a separate bit.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct TriggerType_Fields
	{
		// Fields
		public const int beforeTrigger = 1;
		public const int afterTrigger = 2;
		public const int insteadOfTrigger = 4;
	}
}
