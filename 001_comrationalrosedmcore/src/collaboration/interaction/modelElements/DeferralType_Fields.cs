/*
 * Two integer codes for whether a constraint starts deferred or immediate.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct DeferralType_Fields
	{
		public const int initiallyDeferred = 1;
		public const int initiallyImmediate = 2;
	}
}
