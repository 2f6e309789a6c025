using DeferralType_Fields = com.rational.rose.dm.core.collaboration.interaction.modelElements.DeferralType_Fields;

namespace com.rational.rose.dm.core.model.meta
{
	/// <summary>
	/// When a deferrable constraint is checked, as the constraint interactions report it in
	/// DeferType.
	/// </summary>
	public enum IDeferType
	{
		DEFERRED = DeferralType_Fields.initiallyDeferred,
		IMMEDIATE = DeferralType_Fields.initiallyImmediate
	}
}
